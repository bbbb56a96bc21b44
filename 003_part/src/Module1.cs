/*
 * Static helpers that back native-style object records with managed Grasshopper and Rhino data,
 * covering comparison, teardown, pointer-list storage, numeric narrowing and event handling. The
 * Destroy* methods cast a record to a base type and call the next Destroy* helper, so several
 * handle types share one teardown path through DestroyValue. Pointer lists keep their element
 * array in the first 8 bytes of the list record, which the *At, Free* and Move/Copy helpers all
 * read. Planes are held through a GCHandle stored in a GcHandleBox: ConstructGcHandle creates it,
 * GetPlane reads it and FreeGcHandle releases it. Document and command events look up a definition
 * through kxg on the shared gpService and forward it, while TryConvert and TryGetBoolean narrow or
 * coerce values and report failure by returning false.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Commands;
using Rhino.Geometry;

internal partial class Module1
{
	
		/// <summary>
		/// Reports no handle as equal to any other object; the result is false whatever both
		/// pointers hold.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool DbHandleIsEqualTo(DbHandle* b, TbRxObject* A_0)
		{
			bool result = false;
			return result;
		}

		
		/// <summary>
		/// Returns the class descriptor that kuq supplies; the handle pointer is not read.
		/// </summary>
		internal unsafe static TbRxClass* ClassHandleGetClass(ClassHandle* b)
		{
			TbRxClass* result = kuq();
			return result;
		}

		
		/// <summary>
		/// Orders this handle against another object by the first byte each one exposes. If jwi
		/// rejects A_0 against the class from ofb, the result is odParent. Otherwise the byte read
		/// through kum(b) is compared with the byte read through ppc on A_0: 3 against 7 gives
		/// odLess, 7 against 3 gives odGreater, and 5 against 5 gives odEqual.
		/// </summary>
		internal unsafe static TbRx.Ordering DbHandleComparedTo(DbHandle* b, TbRxObject* A_0)
		{
			TbRx.Ordering result;
			// The class check comes first so that A_0 is treated as a ValueHandle only after jwi
			// has accepted it.
			if (!jwi(A_0, ofb()))
			{
				result = TbRx.Ordering.odParent;
			}
			else
			{
				if (*(byte*)kum(b) < *(byte*)ppc((ValueHandle*)A_0))
				{
					result = TbRx.Ordering.odLess;
				}
				else
				{
					if (*(byte*)kum(b) > *(byte*)ppc((ValueHandle*)A_0))
					{
						result = TbRx.Ordering.odGreater;
					}
					else
					{
						if (*(byte*)kum(b) == *(byte*)ppc((ValueHandle*)A_0))
						{
							result = TbRx.Ordering.odEqual;
						}
						else
						{
							result = TbRx.Ordering.odParent;
						}
					}
				}
			}
			return result;
		}

		
		/// <summary>
		/// Reports kind 1 for every handle; the pointer is not read.
		/// </summary>
		internal unsafe static uint DbHandleGetKind(DbHandle* b)
		{
			uint result = 1U;
			return result;
		}

		
		/// <summary>
		/// Forwards to tbdbOpenTbDbEntity with the same arguments and passes its status back
		/// unchanged, so pEnt is filled exactly as that call fills it.
		/// </summary>
		internal unsafe static Belvavia.ErrorStatus tbdbOpenObject(TbDbEntity** pEnt, TbDbObjectId id, TbDb.OpenMode mode, [MarshalAs(UnmanagedType.U1)] bool openErased)
		{
			Belvavia.ErrorStatus errorStatus = Module1.tbdbOpenTbDbEntity(pEnt, id, mode, openErased);
			return errorStatus;
		}

		
		/// <summary>
		/// Boxes a 3D entity through tbvtBoxEntity3d and returns the box that call creates.
		/// </summary>
		internal unsafe static BoxedEntity3d* BoxEntity3d(TbGeEntity3d* value)
		{
			BoxedEntity3d* result = Module1.tbvtBoxEntity3d(value);
			return result;
		}

		
		/// <summary>
		/// Reuses the entity boxing path: the curve is passed as a plain entity and the returned
		/// box is cast to the curve box type, so curve and entity boxes come from the same call.
		/// </summary>
		internal unsafe static BoxedCurve3d* BoxCurve3d(TbGeCurve3d* value)
		{
			BoxedCurve3d* result = (BoxedCurve3d*)Module1.tbvtBoxEntity3d((TbGeEntity3d*)value);
			return result;
		}

		
		/// <summary>
		/// Copies the Rhino point's X, Y and Z into the native point at b through oew and returns
		/// b, so the call can be used inline as an argument; for example (1, 2, 3) writes those
		/// three coordinates into b.
		/// </summary>
		internal unsafe static TbGePoint3d* ge_cast(TbGePoint3d* b, Point3d value)
		{
			TbGePoint3d* result;
			double z = value.Z;
			double y = value.Y;
			double x = value.X;
			Module1.oew(b, x, y, z);
			result = b;
			return result;
		}

		
		/// <summary>
		/// Works like the point overload, but writes a Rhino vector into the native vector at b
		/// through oey and returns b.
		/// </summary>
		internal unsafe static TbGeVector3d* ge_cast(TbGeVector3d* b, Vector3d value)
		{
			TbGeVector3d* result;
			double z = value.Z;
			double y = value.Y;
			double x = value.X;
			Module1.oey(b, x, y, z);
			result = b;
			return result;
		}

		
		/// <summary>
		/// Numbers are torn down as plain values.
		/// </summary>
		internal unsafe static void DestroyNumber(TbRfNumber* b)
		{
			Module1.DestroyValue((TbRfValue*)b);
		}

		
		internal unsafe static void DestroyNumberHandleBase(NumberHandleBase* b)
		{
			Module1.DestroyNumber((TbRfNumber*)b);
		}

		
		internal unsafe static void DestroyValueHandleBase(ValueHandleBase* b)
		{
			Module1.DestroyNumberHandleBase((NumberHandleBase*)b);
		}

		
		internal unsafe static void DestroyComponentHandle(ComponentHandle* b)
		{
			Module1.DestroyValueHandleBase((ValueHandleBase*)b);
		}

		
		internal unsafe static void DestroyComponentBase(ComponentBase* b)
		{
			Module1.DestroyComponentHandle((ComponentHandle*)b);
		}

		
		/// <summary>
		/// Starts the longest teardown chain: root handle, component base, component handle, value
		/// handle base, number handle base, number, then DestroyValue. Each step only casts the
		/// pointer, so all of these records share one teardown.
		/// </summary>
		internal unsafe static void DestroyRootHandle(RootHandle* b)
		{
			Module1.DestroyComponentBase((ComponentBase*)b);
		}

		
		/// <summary>
		/// Every value-derived record ends here and is released through jvt, the same call the
		/// reactor destructors use.
		/// </summary>
		internal unsafe static void DestroyValue(TbRfValue* b)
		{
			Module1.jvt((TbRxObject*)b);
		}

		
		/// <summary>
		/// ClassHandle, NumberHandle and ValueHandle records reach DestroyValue through this step.
		/// </summary>
		internal unsafe static void DestroyDbHandle(DbHandle* b)
		{
			Module1.DestroyValue((TbRfValue*)b);
		}

		
		internal unsafe static void DestroyValueHandle(ValueHandle* b)
		{
			Module1.DestroyDbHandle((DbHandle*)b);
		}

		
		internal unsafe static void DestroyNumberHandle(NumberHandle* b)
		{
			Module1.DestroyValueHandle((ValueHandle*)b);
		}

		
		/// <summary>
		/// Walks from class handle to number handle, value handle, DbHandle and then DestroyValue,
		/// casting at each step.
		/// </summary>
		internal unsafe static void DestroyClassHandle(ClassHandle* b)
		{
			Module1.DestroyNumberHandle((NumberHandle*)b);
		}

		
		/// <summary>
		/// Returns the GH_Transform that kzl gives for this record; the equality and setter helpers
		/// both go through it, so SetTransformMatrix writes into the object kzl returns.
		/// </summary>
		internal unsafe static Grasshopper.Kernel.Types.GH_Transform GetTransformGoo(GhRxImpTransform* b)
		{
			Grasshopper.Kernel.Types.GH_Transform result = Module1.kzl((NativeRecord31*)b);
			return result;
		}

		/// <summary>
		/// Two transforms are equal only when kvq yields a transform record for pOther and both
		/// managed values compare equal with Transform's == operator; any other object gives false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool TransformIsEqualTo(GhRxImpTransform* b, TbRxObject* pOther)
		{
			bool result;
			GhRxTransform* ghRxTransform = Module1.kvq(pOther);
			if (ghRxTransform != null)
			{
				// The other value is fetched first; if kvq returns null, the method falls through
				// to false without touching b.
				Transform value = Module1.GetTransformGoo((GhRxImpTransform*)ghRxTransform).Value;
				if (Module1.GetTransformGoo(b).Value == value)
				{
					result = true;
					return result;
				}
			}
			result = false;
			return result;
		}

		
		/// <summary>
		/// Converts the native matrix with cli_cast and stores it in the goo's Value; the result is
		/// eOk whatever the matrix holds.
		/// </summary>
		internal unsafe static Belvavia.ErrorStatus SetTransformMatrix(GhRxImpTransform* b, TbGeMatrix3d* value)
		{
			Module1.GetTransformGoo(b).Value = Module1.cli_cast(value);
			Belvavia.ErrorStatus result = Belvavia.ErrorStatus.eOk;
			return result;
		}

		
		/// <summary>
		/// Transforms are released through jwv on their goo base.
		/// </summary>
		internal unsafe static void DestroyTransform(GhRxTransform* b)
		{
			Module1.jwv((GooBase*)b);
		}

		
		/// <summary>
		/// Converts the native plane with cli_cast and writes it into the Value of the goo that kzb
		/// returns for this record, cast to GH_GeometricGoo&lt;Plane&gt;. The result is eOk without
		/// further checks.
		/// </summary>
		internal unsafe static Belvavia.ErrorStatus SetPlane(GhRxImpPlane* b, TbGePlane* value)
		{
			((Grasshopper.Kernel.Types.GH_GeometricGoo<Rhino.Geometry.Plane>)Module1.kzb((NativeRecord26*)b)).Value = Module1.cli_cast(value);
			Belvavia.ErrorStatus result = Belvavia.ErrorStatus.eOk;
			return result;
		}

		
		/// <summary>
		/// Imp plane teardown passes through DestroyPlaneRecord to kwl.
		/// </summary>
		internal unsafe static void DestroyImpPlane(GhRxImpPlane* b)
		{
			Module1.DestroyPlaneRecord((NativeRecord11*)b);
		}

		
		internal unsafe static void DestroyPlaneRecord(NativeRecord11* b)
		{
			Module1.kwl((NativeRecord26*)b);
		}

		
		/// <summary>
		/// Plain plane records are released through jwu as geometric goo, a different path from imp
		/// planes.
		/// </summary>
		internal unsafe static void DestroyPlane(GhRxPlane* b)
		{
			Module1.jwu((GhRxGeometricGoo*)b);
		}

		
		/// <summary>
		/// When a Grasshopper document is added, asks kxg on the shared gpService for its
		/// definition and hands any result to lwr. This call passes true, where the removal and
		/// command handlers pass false; a null result means nothing more happens.
		/// </summary>
		internal unsafe static void OnDocumentAdded(GH_DocumentServer pSender, GH_Document pDocument)
		{
			GhRxImpDefinition* ghRxImpDefinition = Module1.kxg(Module1.gpService, pDocument, true);
			if (ghRxImpDefinition != null)
			{
				Module1.lwr(ghRxImpDefinition);
			}
		}

		
		/// <summary>
		/// Looks up the definition for a removed document and passes it to lws with true; a null
		/// lookup is ignored.
		/// </summary>
		internal unsafe static void OnDocumentRemoved(GH_DocumentServer pSender, GH_Document pDocument)
		{
			GhRxImpDefinition* ghRxImpDefinition = Module1.kxg(Module1.gpService, pDocument, false);
			if (ghRxImpDefinition != null)
			{
				Module1.lws(ghRxImpDefinition, true);
			}
		}

		
		/// <summary>
		/// Before the GrasshopperBake command runs, finds the definition of the active canvas
		/// document and calls lwk on it; other commands, or no active canvas, do nothing.
		/// OnEndCommand makes the matching lwl call when the same command ends.
		/// </summary>
		internal unsafe static void OnBeginCommand(object sender, CommandEventArgs e)
		{
			// This check comes first because the document is read from the active canvas below.
			if (Instances.ActiveCanvas == null)
			{
				return;
			}
			string commandEnglishName = e.CommandEnglishName;
			string text = "GrasshopperBake";
			if (commandEnglishName == text)
			{
				GH_Document document = Instances.ActiveCanvas.Document;
				GhRxImpDefinition* ghRxImpDefinition = Module1.kxg(Module1.gpService, document, false);
				if (ghRxImpDefinition != null)
				{
					Module1.lwk(ghRxImpDefinition);
				}
			}
		}

		
		/// <summary>
		/// After GrasshopperBake ends, passes the active document's definition to lwl with a flag
		/// taken from the command result.
		/// </summary>
		internal unsafe static void OnEndCommand(object sender, CommandEventArgs e)
		{
			if (Instances.ActiveCanvas == null)
			{
				return;
			}
			string commandEnglishName = e.CommandEnglishName;
			string text = "GrasshopperBake";
			if (commandEnglishName == text)
			{
				GH_Document document = Instances.ActiveCanvas.Document;
				GhRxImpDefinition* ghRxImpDefinition = Module1.kxg(Module1.gpService, document, false);
				if (ghRxImpDefinition != null)
				{
					bool pSolutionExpired;
					// Any result other than Success, for example a cancelled or failed bake,
					// passes true; a successful bake passes false.
					if (e.CommandResult != Result.Success)
					{
						pSolutionExpired = true;
					}
					else
					{
						pSolutionExpired = false;
					}
					Module1.lwl(ghRxImpDefinition, pSolutionExpired);
				}
			}
		}

		
		/// <summary>
		/// Releases the service through ohg as a base service record.
		/// </summary>
		internal unsafe static void DestroyService(GhRxService* b)
		{
			Module1.ohg((TbRxService*)b);
		}

		
		/// <summary>
		/// Runs the base object construction jvo on the reactor in place and returns the same
		/// pointer; DestroyDatabaseReactor undoes it with jvt.
		/// </summary>
		internal unsafe static TbDbDatabaseReactor* ConstructDatabaseReactor(TbDbDatabaseReactor* b)
		{
			Module1.jvo((TbRxObject*)b);
			return b;
		}

		
		internal unsafe static void DestroyDatabaseReactor(TbDbDatabaseReactor* b)
		{
			Module1.jvt((TbRxObject*)b);
		}

		
		/// <summary>
		/// Follows the database reactor pattern: jvo on construction, jvt in DestroyLinkerReactor.
		/// </summary>
		internal unsafe static TbRxDLinkerReactor* ConstructLinkerReactor(TbRxDLinkerReactor* b)
		{
			Module1.jvo((TbRxObject*)b);
			return b;
		}

		
		internal unsafe static void DestroyLinkerReactor(TbRxDLinkerReactor* b)
		{
			Module1.jvt((TbRxObject*)b);
		}

		/// <summary>
		/// Reports whether any assembly loaded in the current AppDomain has the given .gha path,
		/// read from a null-terminated UTF-16 string. Dynamic assemblies and ones with an empty
		/// Location are skipped because they have no file to compare.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool IsAssemblyLoaded(GhRxImpService* b, char* pGhaFileName)
		{
			string text = null;
			Assembly[] array = null;
			Assembly[] array2 = null;
			Assembly assembly = null;
			bool result;
			IntPtr s = new IntPtr((void*)pGhaFileName);
			text = System.Runtime.InteropServices.Marshal.PtrToStringUni(s);
			array = AppDomain.CurrentDomain.GetAssemblies();
			array2 = array;
			for (int i = 0; i < array2.Length; i++)
			{
				assembly = array2[i];
				// Both paths are lowercased before GetFullPath, so the match ignores letter case
				// and resolves relative parts; for example "C:\Plugins\A.gha" matches
				// "c:\plugins\a.gha".
				if (!assembly.IsDynamic && !string.IsNullOrEmpty(assembly.Location) && Path.GetFullPath(assembly.Location.ToLower()) == Path.GetFullPath(text.ToLower()))
				{
					result = true;
					return result;
				}
			}
			result = false;
			return result;
		}

		
		/// <summary>
		/// Loads a .gha file through kwn and refreshes the ribbon. A null pointer or an empty
		/// string (first UTF-16 unit zero) gives eInvalidInput, and kwn returning false gives
		/// eDuplicateKey. Otherwise the component server is touched, the ribbon UI is updated and
		/// eOk is returned.
		/// </summary>
		internal unsafe static Belvavia.ErrorStatus LoadGhaFile(GhRxImpService* b, char* pGhaFileName)
		{
			Belvavia.ErrorStatus result;
			if (pGhaFileName == null || *(ushort*)pGhaFileName == 0)
			{
				result = Belvavia.ErrorStatus.eInvalidInput;
			}
			else
			{
				IntPtr s = new IntPtr((void*)pGhaFileName);
				if (Module1.kwn(System.Runtime.InteropServices.Marshal.PtrToStringUni(s)) != true)
				{
					result = Belvavia.ErrorStatus.eDuplicateKey;
				}
				else
				{
					// The component server property is read only for what its getter does; the
					// value itself is discarded before the ribbon update.
					_ = Instances.ComponentServer;
					GH_ComponentServer.UpdateRibbonUI();
					result = Belvavia.ErrorStatus.eOk;
				}
			}
			return result;
		}

		
		/// <summary>
		/// Forces a full collection, waits on the full-collection notifications, then blocks until
		/// pending finalizers have run, so finalizers queued by this collection have finished when
		/// the method returns. Neither argument is read.
		/// </summary>
		internal unsafe static void CollectGarbage(GhRxImpService* b, char* pModuleName)
		{
			GC.Collect();
			GC.WaitForFullGCApproach();
			GC.WaitForFullGCComplete();
			GC.WaitForPendingFinalizers();
		}

		
		/// <summary>
		/// Runs kxz on the locked database record, then frees its 32 bytes only when bit 0 of A_0
		/// is set: A_0 = 1 destroys and frees, while A_0 = 0 only destroys. The pointer is returned
		/// either way, so after a freeing call the caller must not use it.
		/// </summary>
		internal unsafe static void* DeleteLockedDatabase(GhRxImpService.LockedDatabase* b, uint A_0)
		{
			Module1.kxz(b);
			if ((A_0 & 1U) != 0U)
			{
				Module1.delete(b, 32UL);
			}
			void* result = b;
			return result;
		}

		
		/// <summary>
		/// The first 8 bytes of a list record hold its element array, and odi releases that array.
		/// </summary>
		internal unsafe static void FreeDefinitionList(DefinitionList* b)
		{
			Module1.odi(*(long*)b);
		}

		
		/// <summary>
		/// Returns the address of slot A_0 in the list's array, found by reading the array pointer
		/// from the list's first 8 bytes. No bounds check is made, so A_0 must lie within the list.
		/// </summary>
		internal unsafe static GhRxImpDefinition** DefinitionAt(DefinitionList* b, int A_0)
		{
			GhRxImpDefinition** result = *(GhRxImpDefinition***)b + A_0;
			return result;
		}

		/// <summary>
		/// Searches with laa from index start. A result of -1 means not found and returns false;
		/// otherwise kzz removes the entry at the found index and the method returns true.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool RemoveDefinition(DefinitionList* b, GhRxImpDefinition** value, int start)
		{
			int num = Module1.laa(b, value, start);
			bool result;
			if (num == -1)
			{
				result = false;
			}
			else
			{
				Module1.kzz(b, num);
				result = true;
			}
			return result;
		}

		
		/// <summary>
		/// Initializes the list in place by calling lab with 0 and returns the same pointer.
		/// </summary>
		internal unsafe static DefinitionList* ConstructDefinitionList(DefinitionList* b)
		{
			Module1.lab(b, 0);
			DefinitionList* result = b;
			return result;
		}

		
		internal unsafe static void FreeReactorList(ReactorList* b)
		{
			Module1.odi(*(long*)b);
		}

		
		/// <summary>
		/// Uses the same layout and index rule as DefinitionAt, over the reactor array.
		/// </summary>
		internal unsafe static GhRxServiceReactor** ReactorAt(ReactorList* b, int A_0)
		{
			GhRxServiceReactor** result = *(GhRxServiceReactor***)b + A_0;
			return result;
		}

		/// <summary>
		/// Mirrors RemoveDefinition, using lae to search and lad to remove.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool RemoveReactor(ReactorList* b, GhRxServiceReactor** value, int start)
		{
			int num = Module1.lae(b, value, start);
			bool result;
			if (num == -1)
			{
				result = false;
			}
			else
			{
				Module1.lad(b, num);
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Uses the same lae search as RemoveReactor but only reports whether an index other than
		/// -1 was found, leaving the list untouched.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool ContainsReactor(ReactorList* b, GhRxServiceReactor** value, int start)
		{
			int num;
			if (Module1.lae(b, value, start) != -1)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			bool result = num != 0;
			return result;
		}

		
		internal unsafe static void FreeDatabaseList(DatabaseList* b)
		{
			Module1.odi(*(long*)b);
		}

		
		/// <summary>
		/// Returns a slot address in the locked database array, under the same rules as
		/// DefinitionAt.
		/// </summary>
		internal unsafe static GhRxImpService.LockedDatabase** LockedDatabaseAt(DatabaseList* b, int A_0)
		{
			GhRxImpService.LockedDatabase** result = *(GhRxImpService.LockedDatabase***)b + A_0;
			return result;
		}

		/// <summary>
		/// Turns the handle stored in the box back into a GCHandle, frees it and zeroes the box so
		/// it no longer carries the freed handle. Converting a zero back to a GCHandle throws
		/// rather than reaching a stale object.
		/// </summary>
		[SecurityCritical]
		[DebuggerStepThrough]
		internal unsafe static void FreeGcHandle(GcHandleBox* b)
		{
			IntPtr o = new IntPtr(*(long*)b);
			GCHandle gchandle = (GCHandle)o;
			gchandle.Free();
			*(long*)b = 0L;
		}

		/// <summary>
		/// Asks the goo that kzb returns for this record whether its geometry is referenced.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool IsReferencedPlane(NativeRecord11* b)
		{
			bool isReferencedGeometry = Module1.kzb((NativeRecord26*)b).IsReferencedGeometry;
			return isReferencedGeometry;
		}

		/// <summary>
		/// Reports the IsGeometryLoaded flag of the goo from the same kzb lookup.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool IsPlaneGeometryLoaded(NativeRecord11* b)
		{
			bool isGeometryLoaded = Module1.kzb((NativeRecord26*)b).IsGeometryLoaded;
			return isGeometryLoaded;
		}

		/// <summary>
		/// Reads the handle from the box and returns its target as a GH_Plane. The box must hold a
		/// live handle from ConstructGcHandle, and a target of another type throws
		/// InvalidCastException.
		/// </summary>
		[SecuritySafeCritical]
		
		internal unsafe static Grasshopper.Kernel.Types.GH_Plane GetPlane(GcHandleBox* b)
		{
			Grasshopper.Kernel.Types.GH_Plane result;
			IntPtr o = new IntPtr(*(long*)b);
			GCHandle gchandle = (GCHandle)o;
			result = (Grasshopper.Kernel.Types.GH_Plane)gchandle.Target;
			return result;
		}

		/// <summary>
		/// Performs the same read as GetPlane; both return the same managed object.
		/// </summary>
		[SecuritySafeCritical]
		
		internal unsafe static Grasshopper.Kernel.Types.GH_Plane GetPlaneConst(GcHandleBox* b)
		{
			Grasshopper.Kernel.Types.GH_Plane result;
			IntPtr o = new IntPtr(*(long*)b);
			GCHandle gchandle = (GCHandle)o;
			result = (Grasshopper.Kernel.Types.GH_Plane)gchandle.Target;
			return result;
		}

		
		/// <summary>
		/// Moves nCount pointers with memmove, sized as nCount * 8 bytes (3 pointers give 24
		/// bytes). Source and destination may overlap, as when entries shift within one array.
		/// </summary>
		internal unsafe static void MoveLockedDatabases(GhRxImpService.LockedDatabase** pDest, ulong nBufLen, GhRxImpService.LockedDatabase** pSource, ulong nCount)
		{
			Module1.memmove(pDest, pSource, nCount * 8UL);
		}

		
		/// <summary>
		/// Copies nCount 8-byte pointers with memcpy; unlike the Move helpers, the ranges must not
		/// overlap.
		/// </summary>
		internal unsafe static void CopyDefinitions(GhRxDefinition** pDest, ulong nBufLen, GhRxDefinition** pSource, ulong nCount)
		{
			Module1.memcpy(pDest, pSource, nCount * 8UL);
		}

		
		/// <summary>
		/// Returns the pointer unchanged; the Reactor and LockedDatabase variants do the same.
		/// </summary>
		internal unsafe static GhRxImpDefinition** UnfancyDefinition(GhRxImpDefinition** _Val)
		{
			GhRxImpDefinition** result = _Val;
			return result;
		}

		
		internal unsafe static GhRxServiceReactor** UnfancyReactor(GhRxServiceReactor** _Val)
		{
			GhRxServiceReactor** result = _Val;
			return result;
		}

		
		internal unsafe static GhRxImpService.LockedDatabase** UnfancyLockedDatabase(GhRxImpService.LockedDatabase** _Val)
		{
			GhRxImpService.LockedDatabase** result = _Val;
			return result;
		}

		
		/// <summary>
		/// Allocates a normal GCHandle for the plane and stores its value in the box's first 8
		/// bytes. The handle keeps the plane reachable until FreeGcHandle releases it, so every box
		/// built here needs exactly one such call.
		/// </summary>
		internal unsafe static GcHandleBox* ConstructGcHandle(GcHandleBox* b, Grasshopper.Kernel.Types.GH_Plane t)
		{
			IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
			*(long*)b = (long)intPtr.ToPointer();
			return b;
		}

		
		internal unsafe static void CopyLockedDatabases(GhRxImpService.LockedDatabase** pDest, ulong nBufLen, GhRxImpService.LockedDatabase** pSource, ulong nCount)
		{
			Module1.memcpy(pDest, pSource, nCount * 8UL);
		}

		
		internal unsafe static void MoveReactors(GhRxServiceReactor** pDest, ulong nBufLen, GhRxServiceReactor** pSource, ulong nCount)
		{
			Module1.memmove(pDest, pSource, nCount * 8UL);
		}

		
		internal unsafe static void CopyReactors(GhRxServiceReactor** pDest, ulong nBufLen, GhRxServiceReactor** pSource, ulong nCount)
		{
			Module1.memcpy(pDest, pSource, nCount * 8UL);
		}

		
		internal unsafe static void MoveImpDefinitions(GhRxImpDefinition** pDest, ulong nBufLen, GhRxImpDefinition** pSource, ulong nCount)
		{
			Module1.memmove(pDest, pSource, nCount * 8UL);
		}

		
		internal unsafe static void CopyImpDefinitions(GhRxImpDefinition** pDest, ulong nBufLen, GhRxImpDefinition** pSource, ulong nCount)
		{
			Module1.memcpy(pDest, pSource, nCount * 8UL);
		}

		
		internal unsafe static void CopyDefinitionRange(GhRxDefinition** pDest, ulong nBufLen, GhRxDefinition** pSource, ulong nCount)
		{
			Module1.memcpy(pDest, pSource, nCount * 8UL);
		}

		
		/// <summary>
		/// Copying into an object core is refused for any source; the result is always
		/// eNotApplicable.
		/// </summary>
		internal unsafe static Belvavia.ErrorStatus ObjectCoreCopyFrom(ObjectCore* b, TbRxObject* A_0)
		{
			Belvavia.ErrorStatus result = Belvavia.ErrorStatus.eNotApplicable;
			return result;
		}

		/// <summary>
		/// An object core never reports equality, whatever A_0 is.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool ObjectCoreIsEqualTo(ObjectCore* b, TbRxObject* A_0)
		{
			bool result = false;
			return result;
		}

		
		/// <summary>
		/// Object core teardown joins the DestroyValue path; ObjectHolder, ObjectWrapper and
		/// ClassHolder records reach it by casting.
		/// </summary>
		internal unsafe static void DestroyObjectCore(ObjectCore* b)
		{
			Module1.DestroyValue((TbRfValue*)b);
		}

		
		internal unsafe static void DestroyObjectHolder(ObjectHolder* b)
		{
			Module1.DestroyObjectCore((ObjectCore*)b);
		}

		
		internal unsafe static void DestroyObjectWrapper(ObjectWrapper* b)
		{
			Module1.DestroyObjectHolder((ObjectHolder*)b);
		}

		
		internal unsafe static void DestroyClassHolder(ClassHolder* b)
		{
			Module1.DestroyObjectWrapper((ObjectWrapper*)b);
		}

		
		/// <summary>
		/// Returns the class descriptor from lbz; b is not read.
		/// </summary>
		internal unsafe static TbRxClass* ClassHolderGetClass(ClassHolder* b)
		{
			TbRxClass* result = Module1.lbz();
			return result;
		}

		
		/// <summary>
		/// The result is always odParent, whatever A_0 is.
		/// </summary>
		internal unsafe static TbRx.Ordering ObjectCoreComparedTo(ObjectCore* b, TbRxObject* A_0)
		{
			TbRx.Ordering result = TbRx.Ordering.odParent;
			return result;
		}

		
		/// <summary>
		/// Reports kind 128 for every object core.
		/// </summary>
		internal unsafe static uint ObjectCoreGetKind(ObjectCore* b)
		{
			uint result = 128U;
			return result;
		}

		/// <summary>
		/// Stores s into the byte at t only when it fits 0..255, then returns true: 200 is stored,
		/// while 300 or -1 return false and leave *t untouched. The sign is tested before the range
		/// because casting a negative int to ulong wraps to a huge value.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool TryConvert(byte* t, int s)
		{
			ulong num = (ulong)s;
			bool result;
			if (s < 0)
			{
				result = false;
			}
			else
			{
				if (num > 255UL)
				{
					result = false;
				}
				else
				{
					*t = (byte)s;
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Accepts -128..127; for example -129 returns false with *t unchanged.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool TryConvert(sbyte* t, int s)
		{
			int num = s;
			bool result;
			if (num < -128 || num > 127)
			{
				result = false;
			}
			else
			{
				*t = (sbyte)s;
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Accepts 0..65535; 70000 or -5 return false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool TryConvert(ushort* t, int s)
		{
			ulong num = (ulong)s;
			bool result;
			if (s < 0)
			{
				result = false;
			}
			else
			{
				if (num > 65535UL)
				{
					result = false;
				}
				else
				{
					*t = (ushort)s;
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Accepts -32768..32767; any other value leaves *t unchanged.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool TryConvert(short* t, int s)
		{
			int num = s;
			bool result;
			if (num < -32768 || num > 32767)
			{
				result = false;
			}
			else
			{
				*t = (short)s;
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Any non-negative int fits, so only negative input returns false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool TryConvert(uint* t, int s)
		{
			ulong num = (ulong)s;
			bool result;
			if (s < 0)
			{
				result = false;
			}
			else
			{
				if (num > 4294967295UL)
				{
					result = false;
				}
				else
				{
					*t = (uint)s;
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// As with uint, only a negative s returns false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool TryConvert(ulong* t, int s)
		{
			ulong num = (ulong)s;
			bool result;
			if (s < 0)
			{
				result = false;
			}
			else
			{
				if (num > ulong.MaxValue)
				{
					result = false;
				}
				else
				{
					*t = (ulong)s;
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Every int fits in a long, so this always stores and returns true.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool TryConvert(long* t, int s)
		{
			long num = (long)s;
			bool result;
			if (num < -9223372036854775808L || num > 9223372036854775807L)
			{
				result = false;
			}
			else
			{
				*t = (long)s;
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Every int converts to a finite float, so this always stores and returns true; large
		/// values may round, for example 16777217 becomes 16777216.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool TryConvert(float* t, int s)
		{
			float num = (float)s;
			bool result;
			if (num < float.MinValue || num > float.MaxValue)
			{
				result = false;
			}
			else
			{
				*t = (float)s;
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Every int is exactly representable as a double, so this always stores and returns true.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool TryConvert(double* t, int s)
		{
			double num = (double)s;
			bool result;
			if (num < double.MinValue || num > double.MaxValue)
			{
				result = false;
			}
			else
			{
				*t = (double)s;
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Every byte value fits in an int, so the result is true.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool TryConvert(int* t, byte s)
		{
			ulong num = (ulong)((uint)s);
			bool result;
			if (num > 2147483647UL)
			{
				result = false;
			}
			else
			{
				*t = (int)s;
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Every sbyte fits in an int.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool TryConvert(int* t, sbyte s)
		{
			int num = (int)s;
			bool result;
			if (num < -2147483648 || num > 2147483647)
			{
				result = false;
			}
			else
			{
				*t = (int)s;
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Every ushort fits in an int.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool TryConvert(int* t, ushort s)
		{
			ulong num = (ulong)((uint)s);
			bool result;
			if (num > 2147483647UL)
			{
				result = false;
			}
			else
			{
				*t = (int)s;
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Every short fits in an int.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool TryConvert(int* t, short s)
		{
			int num = (int)s;
			bool result;
			if (num < -2147483648 || num > 2147483647)
			{
				result = false;
			}
			else
			{
				*t = (int)s;
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Rejects values above 2147483647; for example 3000000000 returns false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool TryConvert(int* t, uint s)
		{
			ulong num = (ulong)s;
			bool result;
			if (num > 2147483647UL)
			{
				result = false;
			}
			else
			{
				*t = (int)s;
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Copies the value unchanged and always returns true.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool TryConvert(int* t, int s)
		{
			int num = s;
			bool result;
			if (num < -2147483648 || num > 2147483647)
			{
				result = false;
			}
			else
			{
				*t = s;
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Rejects anything above 2147483647.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool TryConvert(int* t, ulong s)
		{
			ulong num = s;
			bool result;
			if (num > 2147483647UL)
			{
				result = false;
			}
			else
			{
				*t = (int)s;
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Accepts only the int range; 2147483648 returns false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool TryConvert(int* t, long s)
		{
			long num = s;
			bool result;
			if (num < -2147483648L || num > 2147483647L)
			{
				result = false;
			}
			else
			{
				*t = (int)s;
				result = true;
			}
			return result;
		}

		/// <summary>
		/// The float is truncated toward zero through double, so 2.9f becomes 2 and -2.9f becomes
		/// -2.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool TryConvert(int* t, float s)
		{
			float num = s;
			bool result;
			if (num < -2147483648.0 || num > 2147483648.0)
			{
				result = false;
			}
			else
			{
				*t = (int)(double)s;
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Accepts -2147483648.0..2147483647.0 and truncates toward zero: 7.8 stores 7 and -7.8
		/// stores -7.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe static bool TryConvert(int* t, double s)
		{
			double num = s;
			bool result;
			if (num < -2147483648.0 || num > 2147483647.0)
			{
				result = false;
			}
			else
			{
				*t = (int)s;
				result = true;
			}
			return result;
		}

		
		/// <summary>
		/// Doc manager reactors are released through jvt like the other reactors.
		/// </summary>
		internal unsafe static void DestroyDocManagerReactor(TbApDocManagerReactor* b)
		{
			Module1.jvt((TbRxObject*)b);
		}

		
		/// <summary>
		/// Returns the character buffer that oho gives for the string.
		/// </summary>
		internal unsafe static char* GetStringBuffer(TbString* b)
		{
			char* result = Module1.oho(b);
			return result;
		}

		
		/// <summary>
		/// Uses the same layout as the other lists: odi releases the array held in the first 8
		/// bytes.
		/// </summary>
		internal unsafe static void FreeEntityList(EntityList* b)
		{
			Module1.odi(*(long*)b);
		}

		
		/// <summary>
		/// Returns a slot address in the entity array; A_0 must lie within the list.
		/// </summary>
		internal unsafe static TbDbEntity** EntityAt(EntityList* b, int A_0)
		{
			TbDbEntity** result = *(TbDbEntity***)b + A_0;
			return result;
		}

		
		internal unsafe static TbDbEntity** UnfancyEntity(TbDbEntity** _Val)
		{
			TbDbEntity** result = _Val;
			return result;
		}

		
		/// <summary>
		/// Moves nCount entity pointers (nCount * 8 bytes) with memmove, so the ranges may overlap.
		/// </summary>
		internal unsafe static void MoveEntities(TbDbEntity** pDest, ulong nBufLen, TbDbEntity** pSource, ulong nCount)
		{
			Module1.memmove(pDest, pSource, nCount * 8UL);
		}

		
		/// <summary>
		/// Copies nCount entity pointers with memcpy; the ranges must not overlap.
		/// </summary>
		internal unsafe static void CopyEntities(TbDbEntity** pDest, ulong nBufLen, TbDbEntity** pSource, ulong nCount)
		{
			Module1.memcpy(pDest, pSource, nCount * 8UL);
		}

		
		/// <summary>
		/// Maps a numeric property index given as text to a property name, for example "2" to
		/// "length" and "23" to "name". Matching is exact and ordinal, so " 2" or "02" give null,
		/// as do indices with no case such as "12". The index must not be null.
		/// </summary>
		internal static string GetPropertyName(string index)
		{
			bool flag = true;
			string result;
			if (index.Equals("23") == flag)
			{
				result = "name";
			}
			else
			{
				if (index.Equals("24") == flag)
				{
					result = "description";
				}
				else
				{
					if (index.Equals("25") == flag)
					{
						result = "tag";
					}
					else
					{
						if (index.Equals("0") == flag)
						{
							result = "volume";
						}
						else
						{
							if (index.Equals("1") == flag)
							{
								result = "area";
							}
							else
							{
								if (index.Equals("2") == flag)
								{
									result = "length";
								}
								else
								{
									if (index.Equals("3") == flag)
									{
										result = "width";
									}
									else
									{
										if (index.Equals("4") == flag)
										{
											result = "height";
										}
										else
										{
											if (index.Equals("5") == flag)
											{
												result = "elevation";
											}
											else
											{
												if (index.Equals("6") == flag)
												{
													result = "alignment";
												}
												else
												{
													if (index.Equals("7") == flag)
													{
														result = "alignmentOffset";
													}
													else
													{
														if (index.Equals("8") == flag)
														{
															result = "profileRoll";
														}
														else
														{
															if (index.Equals("9") == flag)
															{
																result = "rotation";
															}
															else
															{
																if (index.Equals("10") == flag)
																{
																	result = "openingSide";
																}
																else
																{
																	if (index.Equals("11") == flag)
																	{
																		result = "verticalAlignment";
																	}
																	else
																	{
																		if (index.Equals("13") == flag)
																		{
																			result = "maxAperture";
																		}
																		else
																		{
																			if (index.Equals("14") == flag)
																			{
																				result = "aperture";
																			}
																			else
																			{
																				if (index.Equals("15") == flag)
																				{
																					result = "stepCount";
																				}
																				else
																				{
																					if (index.Equals("16") == flag)
																					{
																						result = "tread";
																					}
																					else
																					{
																						if (index.Equals("17") == flag)
																						{
																							result = "riser";
																						}
																						else
																						{
																							if (index.Equals("18") == flag)
																							{
																								result = "thickness";
																							}
																							else
																							{
																								if (index.Equals("19") == flag)
																								{
																									result = "type";
																								}
																								else
																								{
																									if (index.Equals("20") == flag)
																									{
																										result = "edgeType";
																									}
																									else
																									{
																										if (index.Equals("21") == flag)
																										{
																											result = "slope";
																										}
																										else
																										{
																											if (index.Equals("22") == flag)
																											{
																												result = "topHeight";
																											}
																											else
																											{
																												result = null;
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Coerces a Grasshopper value to a bool, trying GH_Boolean, then GH_Integer, GH_Number and
		/// finally GH_String, in that order. Numbers and parsed strings are true when nonzero:
		/// integer 5 gives true, number 0.0 gives false and text "0.5" gives true. When the method
		/// returns false, including for a null value, bvalue keeps its incoming value.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal static bool TryGetBoolean(IGH_Goo value, ref bool bvalue)
		{
			bool flag = true;
			GH_Boolean gh_Boolean = null;
			gh_Boolean = (value as GH_Boolean);
			bool result;
			if (gh_Boolean != null)
			{
				bvalue = gh_Boolean.Value;
				result = true;
			}
			else
			{
				GH_Integer gh_Integer = null;
				gh_Integer = (value as GH_Integer);
				bool flag2;
				if (gh_Integer != null)
				{
					int value2 = gh_Integer.Value;
					if (value2 == 0)
					{
						flag2 = false;
					}
					else
					{
						flag2 = true;
					}
					bvalue = flag2;
					result = true;
				}
				else
				{
					GH_Number gh_Number = null;
					gh_Number = (value as GH_Number);
					if (gh_Number != null)
					{
						double value2 = gh_Number.Value;
						if (value2 == 0.0)
						{
							flag2 = false;
						}
						else
						{
							flag2 = true;
						}
						bvalue = flag2;
						result = true;
					}
					else
					{
						GH_String gh_String = null;
						gh_String = (value as GH_String);
						double num;
						// The string must parse as a double under the current culture; text such
						// as "true" fails TryParse, so the method returns false.
						if (gh_String != null && double.TryParse(gh_String.Value, out num) == flag)
						{
							if (num == 0.0)
							{
								flag2 = false;
							}
							else
							{
								flag2 = true;
							}
							bvalue = flag2;
							result = true;
						}
						else
						{
							result = false;
						}
					}
				}
			}
			return result;
		}
	
}
