/*
 * Numbered pairs of methods that read and lazily fill default string slots, one slot per numeric
 * id, plus helpers that move data between RhinoCommon or Grasshopper values and native TbGe and
 * TbDb structures. Each Ensure method writes the caller's default into its slot at most once and
 * leaves any value already there. Each Read method returns whatever pointer the slot holds at that
 * moment, so a string is only available after Ensure or some other code has filled the slot. The
 * remaining members convert points, vectors, scales and planes, release native geometry, index and
 * free raw pointer buffers, keep a MethodInfo alive through a GCHandle, unwrap Grasshopper goo
 * into Rhino geometry, load resource bitmaps, and map between age and scale.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Resources;
using Lands.Grasshopper.Util;
using System.Collections.Generic;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using System.Collections;
using System.Diagnostics;
using System.Security;
using System.Runtime.CompilerServices;
using Grasshopper.Kernel;
using Rhino;
using System.Drawing;

internal partial class Module1
{
	/// <summary>
	/// Fills the slot returned by GetSlot1105 with pDefaultString only if the slot is still empty
	/// after two checks. The first check skips all work once a value exists. ClearStringBuffer then
	/// gets a chance to act on the slot, keyed by 1105, and the second check stops the default from
	/// overwriting anything that call left behind. Because a filled slot is never written again,
	/// the first default to be stored wins, and later calls with a different default change
	/// nothing.
	/// </summary>
	internal unsafe static StringSlot1105* EnsureDefaultString1105(StringSlot1105* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot1105();
		// The slot's first eight bytes hold a string pointer, and zero means nothing has been
		// stored yet.
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			// The id passed here is the same number that names the slot getter. Keep the two in
			// step when adding or editing a pair.
			ClearStringBuffer(1105U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				// This line runs only when both checks saw zero.
				SetStringValue(slot, pDefaultString);
			}
		}
		// e is returned as given, so a call can be used inline on the same pointer.
		return e;
	}

	/// <summary>
	/// Reads the slot's first word as a 64-bit value and reinterprets it as a char pointer. Before
	/// any Ensure call or other writer has filled the slot, the result is a null pointer, so
	/// callers should run EnsureDefaultString1104 first. The result depends only on the slot, not
	/// on e.
	/// </summary>
	internal unsafe static char* ReadDefaultString1104(StringSlot1104* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot1104());
		return result;
	}

	/// <summary>
	/// Uses the same check, call, recheck and store sequence as EnsureDefaultString1105, here on
	/// the slot from GetSlot1104 with id 1104.
	/// </summary>
	internal unsafe static StringSlot1104* EnsureDefaultString1104(StringSlot1104* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot1104();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(1104U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// The caller receives a copy of the pointer value, so a later store into the 1103 slot does
	/// not change a result that was already returned.
	/// </summary>
	internal unsafe static char* ReadDefaultString1103(StringSlot1103* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot1103());
		return result;
	}

	internal unsafe static StringSlot1103* EnsureDefaultString1103(StringSlot1103* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot1103();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(1103U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString1012(StringSlot1012* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot1012());
		return result;
	}

	/// <summary>
	/// The 1012 slot follows the rule that only the first default stored is kept, because once the
	/// first word is nonzero both branches are skipped.
	/// </summary>
	internal unsafe static StringSlot1012* EnsureDefaultString1012(StringSlot1012* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot1012();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(1012U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString1011(StringSlot1011* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot1011());
		return result;
	}

	internal unsafe static StringSlot1011* EnsureDefaultString1011(StringSlot1011* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot1011();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(1011U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// This is the matching delete for the PlacementNew overload that takes the PlacementArena1
	/// tag. It releases nothing, because that PlacementNew took no storage.
	/// </summary>
	internal unsafe static void delete(void* A_0, void* A_1, PlacementArena1.__clr_placement_new_t A_2)
	{
	}

	/// <summary>
	/// Returns _Where itself without allocating, so the object is built in memory the caller
	/// already owns and must keep alive for as long as the object is used.
	/// </summary>
	internal unsafe static void* PlacementNew(ulong size, void* _Where, PlacementArena1.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static char* ReadDefaultString1004(StringSlot1004* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot1004());
		return result;
	}

	/// <summary>
	/// Ids are not grouped in numeric order in this file. To find the pair for an id, search for
	/// its number, here 1004.
	/// </summary>
	internal unsafe static StringSlot1004* EnsureDefaultString1004(StringSlot1004* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot1004();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(1004U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString1003(StringSlot1003* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot1003());
		return result;
	}

	internal unsafe static StringSlot1003* EnsureDefaultString1003(StringSlot1003* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot1003();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(1003U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString1002(StringSlot1002* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot1002());
		return result;
	}

	/// <summary>
	/// If pDefaultString is stored here, the slot holds that pointer from then on, so the default's
	/// memory must outlive every ReadDefaultString1002 caller.
	/// </summary>
	internal unsafe static StringSlot1002* EnsureDefaultString1002(StringSlot1002* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot1002();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(1002U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Returns null until the 1217 slot has been filled.
	/// </summary>
	internal unsafe static char* ReadDefaultString1217(StringSlot1217* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot1217());
		return result;
	}

	internal unsafe static StringSlot1217* EnsureDefaultString1217(StringSlot1217* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot1217();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(1217U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString1123(StringSlot1123* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot1123());
		return result;
	}

	internal unsafe static StringSlot1123* EnsureDefaultString1123(StringSlot1123* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot1123();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(1123U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString1122(StringSlot1122* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot1122());
		return result;
	}

	internal unsafe static StringSlot1122* EnsureDefaultString1122(StringSlot1122* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot1122();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(1122U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString1121(StringSlot1121* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot1121());
		return result;
	}

	internal unsafe static StringSlot1121* EnsureDefaultString1121(StringSlot1121* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot1121();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(1121U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString1120(StringSlot1120* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot1120());
		return result;
	}

	/// <summary>
	/// This is the id 1120 variant. The recheck after ClearStringBuffer matters because skipping it
	/// would let the default replace a value that the call had just placed.
	/// </summary>
	internal unsafe static StringSlot1120* EnsureDefaultString1120(StringSlot1120* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot1120();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(1120U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString1036(StringSlot1036* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot1036());
		return result;
	}

	internal unsafe static StringSlot1036* EnsureDefaultString1036(StringSlot1036* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot1036();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(1036U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString1035(StringSlot1035* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot1035());
		return result;
	}

	internal unsafe static StringSlot1035* EnsureDefaultString1035(StringSlot1035* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot1035();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(1035U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString1034(StringSlot1034* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot1034());
		return result;
	}

	/// <summary>
	/// This uses the same sequence for id 1034, the last id in the 1000 range before the conversion
	/// helpers.
	/// </summary>
	internal unsafe static StringSlot1034* EnsureDefaultString1034(StringSlot1034* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot1034();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(1034U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// This is the no-op delete that pairs with the PlacementArena2 placement overload below.
	/// </summary>
	internal unsafe static void delete(void* A_0, void* A_1, PlacementArena2.__clr_placement_new_t A_2)
	{
	}

	/// <summary>
	/// Like the PlacementArena1 overload, it hands back the caller's address unchanged.
	/// </summary>
	internal unsafe static void* PlacementNew(ulong size, void* _Where, PlacementArena2.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Copies the X, Y and Z values of a Rhino point into the caller's native structure through
	/// InitPoint3d and returns e. No new native object is created, and e must point to writable
	/// storage of the right type.
	/// </summary>
	internal unsafe static TbGePoint3d* ConvertPoint3dToTeigha(TbGePoint3d* e, Point3d point)
	{
		double z = point.Z;
		double y = point.Y;
		double x = point.X;
		InitPoint3d(e, x, y, z);
		TbGePoint3d* result = e;
		return result;
	}

	/// <summary>
	/// Performs the same coordinate copy for a direction, through InitVector3d.
	/// </summary>
	internal unsafe static TbGeVector3d* ConvertVector3dToTeigha(TbGeVector3d* e, Vector3d vector)
	{
		double z = vector.Z;
		double y = vector.Y;
		double x = vector.X;
		InitVector3d(e, x, y, z);
		TbGeVector3d* result = e;
		return result;
	}

	/// <summary>
	/// Treats a Vector3d as three scale factors for the three axes, passed in X, Y, Z order. For
	/// example, (2, 1, 1) scales along X only.
	/// </summary>
	internal unsafe static TbGeScale3d* ConvertScale3dToTeigha(TbGeScale3d* e, Vector3d vector)
	{
		double z = vector.Z;
		double y = vector.Y;
		double x = vector.X;
		InitScale3d(e, x, y, z);
		TbGeScale3d* result = e;
		return result;
	}

	/// <summary>
	/// Builds a 4x4 matrix whose first three columns are the plane's X, Y and Z axes, whose fourth
	/// column is its origin, and whose bottom row is (0, 0, 0, 1). It maps the world X axis onto
	/// plane.XAxis and the world origin onto plane.Origin. For the world XY plane at the origin,
	/// the result is the identity.
	/// </summary>
	internal static Transform PlaneToTransform(Plane plane)
	{
		// default(Transform) starts with all sixteen entries at zero, which is why every entry,
		// including M33 = 1, is written below.
		Transform empty = default(Transform);
		empty.M00 = plane.XAxis.X;
		empty.M10 = plane.XAxis.Y;
		empty.M20 = plane.XAxis.Z;
		empty.M30 = 0.0;
		empty.M01 = plane.YAxis.X;
		empty.M11 = plane.YAxis.Y;
		empty.M21 = plane.YAxis.Z;
		empty.M31 = 0.0;
		empty.M02 = plane.ZAxis.X;
		empty.M12 = plane.ZAxis.Y;
		empty.M22 = plane.ZAxis.Z;
		empty.M32 = 0.0;
		empty.M03 = plane.Origin.X;
		empty.M13 = plane.Origin.Y;
		empty.M23 = plane.Origin.Z;
		empty.M33 = 1.0;
		return empty;
	}

	/// <summary>
	/// Reverses PlaneToTransform by taking the origin from the fourth column and the X and Y
	/// directions from the first two columns. The third column is not read, because the Plane
	/// constructor derives the normal from the two directions. A matrix built from an orthonormal
	/// plane therefore round-trips to the same plane.
	/// </summary>
	internal static Plane TransformToPlane(Transform xForm)
	{
		Plane result = new Plane(new Point3d(xForm.M03, xForm.M13, xForm.M23), new Vector3d(xForm.M00, xForm.M10, xForm.M20), new Vector3d(xForm.M01, xForm.M11, xForm.M21));
		return result;
	}

	/// <summary>
	/// Runs DestroyEntity3d on e, then frees the storage only when bit 0 of A_0 is set. With A_0 =
	/// 0 the object is torn down in place and the memory stays with its owner. With A_0 = 1 the
	/// memory is also passed to Module1.delete. e is returned in both cases and must not be
	/// dereferenced after a freeing call.
	/// </summary>
	internal unsafe static void* ReleaseEntity3d(TbGeEntity3d* e, uint A_0)
	{
		DestroyEntity3d(e);
		if ((A_0 & 1U) != 0U)
		{
			Module1.delete((void*)e, 16UL);
		}
		void* result = e;
		return result;
	}

	/// <summary>
	/// Follows the same rule for curves. Only bit 0 is tested, so A_0 = 3 frees the storage and A_0
	/// = 2 does not.
	/// </summary>
	internal unsafe static void* ReleaseCurve3d(TbGeCurve3d* e, uint A_0)
	{
		DestroyCurve3d(e);
		if ((A_0 & 1U) != 0U)
		{
			Module1.delete((void*)e, 16UL);
		}
		void* result = e;
		return result;
	}

	/// <summary>
	/// Follows the same rule for solids, using DestroyBrepSolid for the teardown.
	/// </summary>
	internal unsafe static void* ReleaseBrepSolid(TbGeBrepSolid* e, uint A_0)
	{
		DestroyBrepSolid(e);
		if ((A_0 & 1U) != 0U)
		{
			Module1.delete((void*)e, 16UL);
		}
		void* result = e;
		return result;
	}

	/// <summary>
	/// Follows the same rule for external entities, using DestroyExternalEntity3d.
	/// </summary>
	internal unsafe static void* ReleaseExternalEntity3d(TbGeExternalEntity3d* e, uint A_0)
	{
		DestroyExternalEntity3d(e);
		if ((A_0 & 1U) != 0U)
		{
			Module1.delete((void*)e, 16UL);
		}
		void* result = e;
		return result;
	}

	/// <summary>
	/// Unwraps a Grasshopper goo value into RhinoCommon geometry by testing each wrapper type in
	/// turn, and the first match wins. The curve, surface, Brep and mesh wrappers return their
	/// Value directly. Box, line, circle, arc, rectangle and point wrappers hold struct values, so
	/// new GeometryBase objects are built from them. A null argument fails every `as` test and
	/// returns null, as does any other goo type, so callers must handle null.
	/// </summary>
	internal static GeometryBase ToRhinoGeometry(IGH_GeometricGoo pGeometry)
	{
		GH_Curve gh_Curve = pGeometry as GH_Curve;
		GeometryBase result;
		if (gh_Curve != null)
		{
			result = gh_Curve.Value;
		}
		else
		{
			GH_Surface gh_Surface = pGeometry as GH_Surface;
			if (gh_Surface != null)
			{
				result = gh_Surface.Value;
			}
			else
			{
				GH_Brep gh_Brep = pGeometry as GH_Brep;
				if (gh_Brep != null)
				{
					result = gh_Brep.Value;
				}
				else
				{
					GH_Mesh gh_Mesh = pGeometry as GH_Mesh;
					if (gh_Mesh != null)
					{
						result = gh_Mesh.Value;
					}
					else
					{
						GH_Box gh_Box = pGeometry as GH_Box;
						if (gh_Box != null)
						{
							// A Box has no GeometryBase form of its own, so it is turned into a
							// closed Brep.
							Box value = gh_Box.Value;
							result = value.ToBrep();
						}
						else
						{
							GH_Line gh_Line = pGeometry as GH_Line;
							if (gh_Line != null)
							{
								// The Line struct is wrapped in a new LineCurve with the same
								// endpoints.
								result = new LineCurve(gh_Line.Value);
							}
							else
							{
								GH_Circle gh_Circle = pGeometry as GH_Circle;
								if (gh_Circle != null)
								{
									// Circles and arcs both become an ArcCurve, and a full circle
									// gives a closed curve.
									result = new ArcCurve(gh_Circle.Value);
								}
								else
								{
									GH_Arc gh_Arc = pGeometry as GH_Arc;
									if (gh_Arc != null)
									{
										result = new ArcCurve(gh_Arc.Value);
									}
									else
									{
										GH_Rectangle gh_Rectangle = pGeometry as GH_Rectangle;
										if (gh_Rectangle != null)
										{
											Rectangle3d value2 = gh_Rectangle.Value;
											// The rectangle's outline polyline is turned into a
											// PolylineCurve through its corner points.
											result = new PolylineCurve((IEnumerable<Point3d>)value2.ToPolyline());
										}
										else
										{
											GH_Point gh_Point = pGeometry as GH_Point;
											if (gh_Point != null)
											{
												// The point becomes a Rhino.Geometry.Point object
												// holding the same location.
												result = new Rhino.Geometry.Point(gh_Point.Value);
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
		return result;
	}

	/// <summary>
	/// Maps age linearly onto a scale. Age 0 gives 0.2, age 25 gives 0.2 + 0.8 * 0.5 = 0.6, and age
	/// 50 gives 1.0. Nothing clamps the result, so age 100 gives 1.8 and negative ages fall below
	/// 0.2.
	/// </summary>
	internal static double AgeToScale(double age)
	{
		double result = 0.2 + 0.8 * (age / 50.0);
		return result;
	}

	/// <summary>
	/// Inverts AgeToScale. A diameter of 0.6 gives 50 * 0.4 / 0.8 = 25, and 1.0 gives 50. Diameters
	/// under 0.2 give negative ages.
	/// </summary>
	internal static double DiameterToAge(double diameter)
	{
		double result = 50.0 * (diameter - 0.2) / 0.8;
		return result;
	}

	/// <summary>
	/// Looks up id in the resource set from ResourceClass.getResource(). A Bitmap is returned as it
	/// is, and an Icon is converted through ToBitmap. Any other object, or a null lookup result,
	/// gives null.
	/// </summary>
	internal static Bitmap GetResourceBitmap(string id)
	{
		object obj = ResourceClass.getResource().GetObject(id);
		Bitmap bitmap = obj as Bitmap;
		Bitmap result;
		if (bitmap != null)
		{
			result = bitmap;
		}
		else
		{
			Icon icon = obj as Icon;
			if (icon != null)
			{
				result = icon.ToBitmap();
			}
			else
			{
				result = null;
			}
		}
		return result;
	}

	/// <summary>
	/// The handle's first word is the buffer's address, which FreeMemory releases. That word is not
	/// cleared, so the handle must not be indexed or disposed again afterwards.
	/// </summary>
	internal unsafe static void DisposeBuffer(BufferHandle* e)
	{
		FreeMemory(*(void**)e);
	}

	/// <summary>
	/// Returns the address of entry A_0 in an array of 8-byte pointers, computed as base plus A_0 *
	/// 8, so index 3 lies 24 bytes in. No length is checked here, so the caller must keep A_0
	/// inside the buffer.
	/// </summary>
	internal unsafe static void** GetBufferSlot(BufferHandle* e, int A_0)
	{
		void** result = (void**)(*(long*)e + A_0 * 8L);
		return result;
	}

	/// <summary>
	/// Performs the same release as DisposeBuffer for a curve pointer buffer.
	/// </summary>
	internal unsafe static void DisposeCurveBuffer(CurveBufferHandle* e)
	{
		FreeMemory(*(void**)e);
	}

	/// <summary>
	/// Uses the same arithmetic as GetBufferSlot, but the result is typed as a slot holding a
	/// TbDbCurve pointer.
	/// </summary>
	internal unsafe static TbDbCurve** GetCurveBufferSlot(CurveBufferHandle* e, int A_0)
	{
		TbDbCurve** result = (TbDbCurve**)(*(long*)e + A_0 * 8L);
		return result;
	}

	/// <summary>
	/// The handle's word holds a GCHandle made by AllocMethodHandle. That handle is rebuilt here
	/// and its target is cast to MethodInfo. Call this only between AllocMethodHandle and
	/// FreeMethodHandle.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static MethodInfo GetHandleMethod(MethodHandleRef* e)
	{
		IntPtr ptr = new IntPtr(*(long*)e);
		GCHandle gchandle = (GCHandle)ptr;
		object target = gchandle.Target;
		return (MethodInfo)target;
	}

	/// <summary>
	/// Frees the GCHandle so the MethodInfo can be collected, then zeroes the word so no stale
	/// handle value remains. Call this once for each AllocMethodHandle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeMethodHandle(MethodHandleRef* e)
	{
		IntPtr ptr = new IntPtr(*(long*)e);
		GCHandle gchandle = (GCHandle)ptr;
		gchandle.Free();
		*(long*)e = 0L;
	}

	/// <summary>
	/// GCHandle.Alloc with the default Normal type keeps t reachable from native memory until
	/// FreeMethodHandle runs. The handle's pointer value is stored in e's first word, and e is
	/// returned.
	/// </summary>
	internal unsafe static MethodHandleRef* AllocMethodHandle(MethodHandleRef* e, MethodInfo t)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(long*)e = (long)intPtr.ToPointer();
		return e;
	}

	/// <summary>
	/// memmove allows the source and destination ranges to overlap, for example when entries shift
	/// within one buffer. The byte count is nCount * 8, one pointer each, so 5 curves move 40
	/// bytes.
	/// </summary>
	internal unsafe static void MoveCurvePointers(TbDbCurve** pDest, ulong nBufLen, TbDbCurve** pSource, ulong nCount)
	{
		memmove((void*)pDest, (void*)pSource, nCount * 8UL);
	}

	internal unsafe static TbDbCurve** CurvePointerIdentity(TbDbCurve** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Uses the same nCount * 8 byte count as MoveCurvePointers but calls memcpy, so the two ranges
	/// must not overlap.
	/// </summary>
	internal unsafe static void CopyCurvePointers(TbDbCurve** pDest, ulong nBufLen, TbDbCurve** pSource, ulong nCount)
	{
		memcpy((void*)pDest, (void*)pSource, nCount * 8UL);
	}

	/// <summary>
	/// This is the no-op delete for the PlacementArena3 tag.
	/// </summary>
	internal unsafe static void delete(void* A_0, void* A_1, PlacementArena3.__clr_placement_new_t A_2)
	{
	}

	/// <summary>
	/// Returns the caller's address unchanged and takes no storage.
	/// </summary>
	internal unsafe static void* PlacementNew(ulong size, void* _Where, PlacementArena3.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// This read of the 3004 slot gives null until that slot has been filled.
	/// </summary>
	internal unsafe static char* ReadDefaultString3004(StringSlot3004* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot3004());
		return result;
	}

	internal unsafe static StringSlot3004* EnsureDefaultString3004(StringSlot3004* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot3004();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(3004U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString3003(StringSlot3003* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot3003());
		return result;
	}

	internal unsafe static StringSlot3003* EnsureDefaultString3003(StringSlot3003* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot3003();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(3003U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString3002(StringSlot3002* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot3002());
		return result;
	}

	internal unsafe static StringSlot3002* EnsureDefaultString3002(StringSlot3002* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot3002();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(3002U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString3001(StringSlot3001* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot3001());
		return result;
	}

	/// <summary>
	/// The 3001 slot is filled once and then kept, because a nonzero first word skips both
	/// branches.
	/// </summary>
	internal unsafe static StringSlot3001* EnsureDefaultString3001(StringSlot3001* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot3001();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(3001U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString2954(StringSlot2954* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot2954());
		return result;
	}

	internal unsafe static StringSlot2954* EnsureDefaultString2954(StringSlot2954* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot2954();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(2954U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString2900(StringSlot2900* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot2900());
		return result;
	}

	/// <summary>
	/// ClearStringBuffer receives 2900 here, which matches GetSlot2900.
	/// </summary>
	internal unsafe static StringSlot2900* EnsureDefaultString2900(StringSlot2900* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot2900();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(2900U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString2906(StringSlot2906* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot2906());
		return result;
	}

	internal unsafe static StringSlot2906* EnsureDefaultString2906(StringSlot2906* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot2906();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(2906U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString2905(StringSlot2905* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot2905());
		return result;
	}

	internal unsafe static StringSlot2905* EnsureDefaultString2905(StringSlot2905* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot2905();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(2905U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString2904(StringSlot2904* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot2904());
		return result;
	}

	internal unsafe static StringSlot2904* EnsureDefaultString2904(StringSlot2904* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot2904();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(2904U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Id 131 is the only id in this file below 1000, and it reads in the same way as the others.
	/// </summary>
	internal unsafe static char* ReadDefaultString131(StringSlot131* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot131());
		return result;
	}

	internal unsafe static StringSlot131* EnsureDefaultString131(StringSlot131* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot131();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(131U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString3000(StringSlot3000* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot3000());
		return result;
	}

	internal unsafe static StringSlot3000* EnsureDefaultString3000(StringSlot3000* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot3000();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(3000U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString2952(StringSlot2952* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot2952());
		return result;
	}

	/// <summary>
	/// The id 2952 pair uses the same first-writer-wins fill.
	/// </summary>
	internal unsafe static StringSlot2952* EnsureDefaultString2952(StringSlot2952* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot2952();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(2952U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString2951(StringSlot2951* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot2951());
		return result;
	}

	internal unsafe static StringSlot2951* EnsureDefaultString2951(StringSlot2951* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot2951();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(2951U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString2950(StringSlot2950* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot2950());
		return result;
	}

	internal unsafe static StringSlot2950* EnsureDefaultString2950(StringSlot2950* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot2950();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(2950U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString2903(StringSlot2903* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot2903());
		return result;
	}

	internal unsafe static StringSlot2903* EnsureDefaultString2903(StringSlot2903* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot2903();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(2903U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString2902(StringSlot2902* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot2902());
		return result;
	}

	internal unsafe static StringSlot2902* EnsureDefaultString2902(StringSlot2902* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot2902();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(2902U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString2901(StringSlot2901* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot2901());
		return result;
	}

	/// <summary>
	/// The recheck guards the 2901 slot against overwriting a value that ClearStringBuffer left in
	/// it.
	/// </summary>
	internal unsafe static StringSlot2901* EnsureDefaultString2901(StringSlot2901* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot2901();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(2901U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// This is the no-op delete for the PlacementArena4 tag.
	/// </summary>
	internal unsafe static void delete(void* A_0, void* A_1, PlacementArena4.__clr_placement_new_t A_2)
	{
	}

	/// <summary>
	/// Takes no storage and returns _Where itself.
	/// </summary>
	internal unsafe static void* PlacementNew(ulong size, void* _Where, PlacementArena4.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// The pointer read from the 2907 slot is reinterpreted from a 64-bit word, which assumes
	/// 8-byte pointers, as the buffer helpers above also do.
	/// </summary>
	internal unsafe static char* ReadDefaultString2907(StringSlot2907* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot2907());
		return result;
	}

	internal unsafe static StringSlot2907* EnsureDefaultString2907(StringSlot2907* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot2907();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(2907U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString3010(StringSlot3010* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot3010());
		return result;
	}

	/// <summary>
	/// The id 3010 variant passes pDefaultString through unchanged only when the slot is still zero
	/// after ClearStringBuffer.
	/// </summary>
	internal unsafe static StringSlot3010* EnsureDefaultString3010(StringSlot3010* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot3010();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(3010U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString3009(StringSlot3009* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot3009());
		return result;
	}

	internal unsafe static StringSlot3009* EnsureDefaultString3009(StringSlot3009* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot3009();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(3009U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString3008(StringSlot3008* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot3008());
		return result;
	}

	internal unsafe static StringSlot3008* EnsureDefaultString3008(StringSlot3008* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot3008();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(3008U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString3007(StringSlot3007* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot3007());
		return result;
	}

	internal unsafe static StringSlot3007* EnsureDefaultString3007(StringSlot3007* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot3007();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(3007U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString2960(StringSlot2960* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot2960());
		return result;
	}

	/// <summary>
	/// This fills the 2960 slot under the same two zero checks.
	/// </summary>
	internal unsafe static StringSlot2960* EnsureDefaultString2960(StringSlot2960* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot2960();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(2960U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString2915(StringSlot2915* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot2915());
		return result;
	}

	internal unsafe static StringSlot2915* EnsureDefaultString2915(StringSlot2915* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot2915();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(2915U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString2914(StringSlot2914* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot2914());
		return result;
	}

	internal unsafe static StringSlot2914* EnsureDefaultString2914(StringSlot2914* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot2914();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(2914U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString2913(StringSlot2913* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot2913());
		return result;
	}

	/// <summary>
	/// The pair for 2913 fills and reads the slot that GetSlot2913 returns.
	/// </summary>
	internal unsafe static StringSlot2913* EnsureDefaultString2913(StringSlot2913* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot2913();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(2913U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString3005(StringSlot3005* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot3005());
		return result;
	}

	/// <summary>
	/// For id 3005, an earlier store wins over this call's default.
	/// </summary>
	internal unsafe static StringSlot3005* EnsureDefaultString3005(StringSlot3005* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot3005();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(3005U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString2959(StringSlot2959* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot2959());
		return result;
	}

	internal unsafe static StringSlot2959* EnsureDefaultString2959(StringSlot2959* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot2959();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(2959U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString2963(StringSlot2963* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot2963());
		return result;
	}

	/// <summary>
	/// The id 2963 pair repeats the check, call, recheck and store sequence.
	/// </summary>
	internal unsafe static StringSlot2963* EnsureDefaultString2963(StringSlot2963* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot2963();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(2963U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString2962(StringSlot2962* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot2962());
		return result;
	}

	internal unsafe static StringSlot2962* EnsureDefaultString2962(StringSlot2962* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot2962();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(2962U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString2961(StringSlot2961* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot2961());
		return result;
	}

	internal unsafe static StringSlot2961* EnsureDefaultString2961(StringSlot2961* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot2961();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(2961U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	internal unsafe static char* ReadDefaultString2958(StringSlot2958* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot2958());
		return result;
	}

	/// <summary>
	/// For 2958, the default is written only if both reads of the first word see zero.
	/// </summary>
	internal unsafe static StringSlot2958* EnsureDefaultString2958(StringSlot2958* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot2958();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(2958U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Returns a null pointer until the 2957 slot has been filled.
	/// </summary>
	internal unsafe static char* ReadDefaultString2957(StringSlot2957* e)
	{
		char* result = (char*)*(long*)GetStringSlot(GetSlot2957());
		return result;
	}

	/// <summary>
	/// This is the last pair. It follows the same rule, so the 2957 slot keeps the first non-zero
	/// value it receives.
	/// </summary>
	internal unsafe static StringSlot2957* EnsureDefaultString2957(StringSlot2957* e, char* pDefaultString)
	{
		DefaultSlot* slot = GetSlot2957();
		if (*(long*)GetStringSlot(slot) == 0L)
		{
			ClearStringBuffer(2957U, GetStringSlot(slot));
			if (*(long*)GetStringSlot(slot) == 0L)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return e;
	}
}
