/*
 * Converts Grasshopper goo into Rhino geometry, into class pointers, or into values written to
 * native objects, and keeps the module's load and unload state. ToRhinoGeometry and
 * GetGeometryClass test goo types in the same order, so one input yields both a RhinoCommon object
 * and a matching TbRxClass pointer. The Write functions unbox a value and store it through a
 * native accessor. The goo writers unwrap goo and go through WriteConvertedValue, which looks up a
 * converter that RegisterTypeConverter attached as a TypeDescriptor attribute. The startup
 * functions share a GCHandle slot holding the current load-error message, the counter kff and
 * several flags, which must be reset before the exit callbacks run.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using Grasshopper.Kernel.Types;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Runtime;
using Belvavia;

internal partial class Module1
{
	/// <summary>
	/// Tests the goo against each supported wrapper in a fixed order, and the first match wins.
	/// Curve, surface, brep, extrusion, mesh and SubD goo return their stored Value. Box, line,
	/// circle, arc, rectangle and point goo are built into new geometry. Any other type, and a null
	/// input (every `as` then yields null), returns null.
	/// </summary>
	internal static GeometryBase ToRhinoGeometry(IGH_GeometricGoo pGeometry)
	{
		GeometryBase gH_GeometricGoo_Value_ = null;
		IGH_Goo iGH_Goo = pGeometry;
		GH_Curve gH_Curve = iGH_Goo as GH_Curve;
		GH_Curve gH_Curve2 = gH_Curve;
		IGH_Goo iGH_Goo2;
		GH_Surface gH_Surface;
		GH_Brep gh_Brep;
		GH_Extrusion gh_Extrusion;
		GH_Mesh gh_Mesh;
		GH_SubD gh_SubD;
		GH_GeometricGoo<Box> gH_GeometricGoo;
		GH_GeometricGoo<Line> gH_GeometricGoo2;
		GH_GeometricGoo<Circle> gH_GeometricGoo3;
		GH_GeometricGoo<Arc> gH_GeometricGoo4;
		GH_GeometricGoo<Rectangle3d> gH_GeometricGoo5;
		GH_Point gh_Point;
		// GH_Surface is tested before GH_Brep, and both hold a Brep, so a surface goo takes the
		// surface branch.
		if (gH_Curve2 != null)
		{
			gH_GeometricGoo_Value_ = ((GH_GeometricGoo<Curve>)gH_Curve2).Value;
		}
		else
		{
			iGH_Goo2 = iGH_Goo;
			gH_Surface = iGH_Goo2 as GH_Surface;
			GH_Surface gH_Surface2 = gH_Surface;
			if (gH_Surface2 != null)
			{
				gH_GeometricGoo_Value_ = ((GH_GeometricGoo<Brep>)gH_Surface2).Value;
			}
			else
			{
				gh_Brep = iGH_Goo2 as GH_Brep;
				GH_Brep gH_Brep = gh_Brep;
				if (gH_Brep != null)
				{
					gH_GeometricGoo_Value_ = ((GH_GeometricGoo<Brep>)gH_Brep).Value;
				}
				else
				{
					gh_Extrusion = iGH_Goo2 as GH_Extrusion;
					GH_Extrusion gH_Extrusion = gh_Extrusion;
					if (gH_Extrusion != null)
					{
						gH_GeometricGoo_Value_ = ((GH_GeometricGoo<Extrusion>)gH_Extrusion).Value;
					}
					else
					{
						gh_Mesh = iGH_Goo2 as GH_Mesh;
						GH_Mesh gH_Mesh = gh_Mesh;
						if (gH_Mesh != null)
						{
							gH_GeometricGoo_Value_ = ((GH_GeometricGoo<Mesh>)gH_Mesh).Value;
						}
						else
						{
							gh_SubD = iGH_Goo2 as GH_SubD;
							GH_SubD gH_SubD = gh_SubD;
							if (gH_SubD != null)
							{
								gH_GeometricGoo_Value_ = ((GH_GeometricGoo<SubD>)gH_SubD).Value;
							}
							else
							{
								gH_GeometricGoo = iGH_Goo2 as GH_Box;
								GH_GeometricGoo<Box> gH_GeometricGoo6 = gH_GeometricGoo;
								if (gH_GeometricGoo6 != null)
								{
									Box value = ((GH_GeometricGoo<Box>)gH_GeometricGoo6).Value;
									// A box has no GeometryBase form of its own, so it is returned
									// as an extrusion.
									gH_GeometricGoo_Value_ = value.ToExtrusion();
								}
								else
								{
									gH_GeometricGoo2 = iGH_Goo2 as GH_Line;
									GH_GeometricGoo<Line> gH_GeometricGoo7 = gH_GeometricGoo2;
									if (gH_GeometricGoo7 != null)
									{
										Line value2 = ((GH_GeometricGoo<Line>)gH_GeometricGoo7).Value;
										gH_GeometricGoo_Value_ = new LineCurve(value2);
									}
									else
									{
										gH_GeometricGoo3 = iGH_Goo2 as GH_Circle;
										GH_GeometricGoo<Circle> gH_GeometricGoo8 = gH_GeometricGoo3;
										if (gH_GeometricGoo8 != null)
										{
											Circle value3 = ((GH_GeometricGoo<Circle>)gH_GeometricGoo8).Value;
											gH_GeometricGoo_Value_ = new ArcCurve(value3);
										}
										else
										{
											gH_GeometricGoo4 = iGH_Goo2 as GH_Arc;
											GH_GeometricGoo<Arc> gH_GeometricGoo9 = gH_GeometricGoo4;
											if (gH_GeometricGoo9 != null)
											{
												Arc value4 = ((GH_GeometricGoo<Arc>)gH_GeometricGoo9).Value;
												gH_GeometricGoo_Value_ = new ArcCurve(value4);
											}
											else
											{
												gH_GeometricGoo5 = iGH_Goo2 as GH_Rectangle;
												GH_GeometricGoo<Rectangle3d> gH_GeometricGoo10 = gH_GeometricGoo5;
												if (gH_GeometricGoo10 != null)
												{
													Rectangle3d value5 = ((GH_GeometricGoo<Rectangle3d>)gH_GeometricGoo10).Value;
													// The rectangle becomes a polyline curve through its
													// corners.
													gH_GeometricGoo_Value_ = new PolylineCurve(value5.ToPolyline());
												}
												else
												{
													gh_Point = iGH_Goo2 as GH_Point;
													GH_Point gH_Point = gh_Point;
													if (gH_Point != null)
													{
														gH_GeometricGoo_Value_ = new Point(((GH_GeometricGoo<Point3d>)gH_Point).Value);
													}
													else
													{
														// Callers must expect null for any goo type not
														// listed above.
														gH_GeometricGoo_Value_ = (GeometryBase)null;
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
		return gH_GeometricGoo_Value_;
	}

	/// <summary>
	/// Uses the same type order as ToRhinoGeometry, so each input's class matches the geometry that
	/// method would return. Box goo shares pky() with solid breps. A GH_Brep is classified further
	/// by its shape. Unmatched or null input returns pjb().
	/// </summary>
	internal static unsafe TbRxClass* GetGeometryClass(IGH_GeometricGoo pGeometry)
	{
		TbRxClass* result = null;
		IGH_Goo iGH_Goo = pGeometry;
		GH_Curve gH_Curve = iGH_Goo as GH_Curve;
		GH_Curve gH_Curve2 = gH_Curve;
		IGH_Goo iGH_Goo2;
		GH_Surface gH_Surface;
		GH_Brep gh_Brep;
		GH_Extrusion gh_Extrusion;
		GH_Mesh gh_Mesh;
		GH_SubD gh_SubD;
		GH_GeometricGoo<Box> gH_GeometricGoo;
		GH_GeometricGoo<Line> gH_GeometricGoo2;
		GH_GeometricGoo<Circle> gH_GeometricGoo3;
		GH_GeometricGoo<Arc> gH_GeometricGoo4;
		GH_GeometricGoo<Rectangle3d> gH_GeometricGoo5;
		GH_Point gh_Point;
		if (gH_Curve2 != null)
		{
			result = plg();
		}
		else
		{
			iGH_Goo2 = iGH_Goo;
			gH_Surface = iGH_Goo2 as GH_Surface;
			GH_Surface gH_Surface2 = gH_Surface;
			if (gH_Surface2 != null)
			{
				result = pkz();
			}
			else
			{
				gh_Brep = iGH_Goo2 as GH_Brep;
				GH_Brep gH_Brep = gh_Brep;
				if (gH_Brep != null)
				{
					Brep value = ((GH_GeometricGoo<Brep>)gH_Brep).Value;
					// Brep classification example: a closed brep gets pky(), the same as a box. A
					// single planar face gets pla(). A single curved face gets pkz(), the same as
					// GH_Surface. An open brep with three faces gets plb().
					if (value.IsSolid)
					{
						result = pky();
					}
					else if (value.Faces.Count == 1)
					{
						if (((Surface)value.Faces[0]).IsPlanar())
						{
							result = pla();
						}
						else
						{
							result = pkz();
						}
					}
					else
					{
						result = plb();
					}
				}
				else
				{
					gh_Extrusion = iGH_Goo2 as GH_Extrusion;
					GH_Extrusion gH_Extrusion = gh_Extrusion;
					if (gH_Extrusion != null)
					{
						result = pkj();
					}
					else
					{
						gh_Mesh = iGH_Goo2 as GH_Mesh;
						GH_Mesh gH_Mesh = gh_Mesh;
						if (gH_Mesh != null)
						{
							result = pkp();
						}
						else
						{
							gh_SubD = iGH_Goo2 as GH_SubD;
							GH_SubD gH_SubD = gh_SubD;
							if (gH_SubD != null)
							{
								result = pkl();
							}
							else
							{
								gH_GeometricGoo = iGH_Goo2 as GH_Box;
								GH_GeometricGoo<Box> gH_GeometricGoo6 = gH_GeometricGoo;
								if (gH_GeometricGoo6 != null)
								{
									result = pky();
								}
								else
								{
									gH_GeometricGoo2 = iGH_Goo2 as GH_Line;
									GH_GeometricGoo<Line> gH_GeometricGoo7 = gH_GeometricGoo2;
									if (gH_GeometricGoo7 != null)
									{
										result = pvb();
									}
									else
									{
										gH_GeometricGoo3 = iGH_Goo2 as GH_Circle;
										GH_GeometricGoo<Circle> gH_GeometricGoo8 = gH_GeometricGoo3;
										if (gH_GeometricGoo8 != null)
										{
											result = pva();
										}
										else
										{
											gH_GeometricGoo4 = iGH_Goo2 as GH_Arc;
											GH_GeometricGoo<Arc> gH_GeometricGoo9 = gH_GeometricGoo4;
											if (gH_GeometricGoo9 != null)
											{
												result = puz();
											}
											else
											{
												gH_GeometricGoo5 = iGH_Goo2 as GH_Rectangle;
												GH_GeometricGoo<Rectangle3d> gH_GeometricGoo10 = gH_GeometricGoo5;
												if (gH_GeometricGoo10 != null)
												{
													result = puy();
												}
												else
												{
													gh_Point = iGH_Goo2 as GH_Point;
													GH_Point gH_Point = gh_Point;
													if (gH_Point != null)
													{
														result = plo();
													}
													else
													{
														result = pjb();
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

	internal static unsafe TbRxObjectCategoryPE* GetObjectCategory(TbRfProperty* pObject)
	{
		// Passes the object as a TbRxObject, together with the pointer from pux(), to pjh, then
		// reinterprets the returned pointer as the category type.
		TbRxObjectCategoryPE* result = (TbRxObjectCategoryPE*)pjh((TbRxObject*)pObject, pux());
		return result;
	}

	internal static unsafe void ReleaseHandle(NativeBlock42* b)
	{
		// The first 8 bytes at b are read as a long and passed to phx.
		phx(*(long*)b);
	}

	internal static unsafe TbDbCurve** GetElementPointer(NativeBlock42* b, int A_0)
	{
		// The first 8 bytes at b hold the array base, and the address is base + index * 8, one
		// pointer per slot. For example, index 3 gives base + 24. The index is not checked, so
		// callers must keep it in range.
		TbDbCurve** result = (TbDbCurve**)(*(long*)b + (long)A_0 * 8L);
		return result;
	}

	internal static unsafe void MoveElements(TbDbCurve** pDest, ulong nBufLen, TbDbCurve** pSource, ulong nCount)
	{
		// The byte count is nCount * 8, so four pointers move 32 bytes. memmove allows source and
		// destination to overlap.
		memmove(pDest, pSource, nCount * 8);
	}

	internal static unsafe TbDbCurve** PassThroughPointer(TbDbCurve** _Val)
	{
		TbDbCurve** result = _Val;
		return result;
	}

	internal static unsafe void CopyElements(TbDbCurve** pDest, ulong nBufLen, TbDbCurve** pSource, ulong nCount)
	{
		// memcpy requires the source and destination ranges not to overlap. Use MoveElements when
		// they might.
		memcpy(pDest, pSource, nCount * 8);
	}

	internal static unsafe int IsEqualGUID(_GUID* rguid1, _GUID* rguid2)
	{
		// Compares all 16 bytes and returns 1 on an exact match, 0 otherwise. AreGuidsEqual turns
		// this into a bool.
		int result = ((memcmp(rguid1, rguid2, 16uL) == 0) ? 1 : 0);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreGuidsEqual(_GUID* guidOne, _GUID* guidOther)
	{
		return IsEqualGUID(guidOne, guidOther) != 0;
	}

	/// <summary>
	/// A null object writes nothing and does not throw. Otherwise the converter is found from the
	/// attribute that RegisterTypeConverter attached to the object's runtime type.
	/// InvalidCastException is thrown both when no converter is registered and when Convert returns
	/// false.
	/// </summary>
	internal static void WriteConvertedValue(object pObject, nint pNativeObject)
	{
		Quavevia.TypeConverterAttribute typeConverterAttribute = null;
		if (pObject != null)
		{
			AttributeCollection attributes = TypeDescriptor.GetAttributes(pObject.GetType());
			typeConverterAttribute = (Quavevia.TypeConverterAttribute)attributes[typeof(Quavevia.TypeConverterAttribute)];
			if (typeConverterAttribute == null || !typeConverterAttribute.Convert(pObject, pNativeObject))
			{
				throw new InvalidCastException();
			}
		}
	}

	/// <summary>
	/// The Read goo helpers create the goo when the ref is null and reuse it otherwise, then
	/// overwrite Value from the native accessor. Any nonzero byte reads as true.
	/// </summary>
	internal unsafe static void ReadBooleanGoo(IntPtr pNativeObject, ref GH_Boolean pValue)
	{
		if (pValue == null)
		{
			pValue = new GH_Boolean();
		}
		GH_Boolean gH_Boolean = pValue;
		byte b = *(byte*)lhs((ObjectLevel5*)pNativeObject.ToPointer());
		((GH_Goo<bool>)gH_Boolean).Value = b != 0;
	}

	internal unsafe static void ReadIntegerGoo(IntPtr pNativeObject, ref GH_Integer pValue)
	{
		if (pValue == null)
		{
			pValue = new GH_Integer();
		}
		GH_Integer gH_Integer = pValue;
		int num = *lff((HandleObject*)pNativeObject.ToPointer());
		((GH_Goo<int>)gH_Integer).Value = num;
	}

	internal unsafe static void ReadNumberGoo(IntPtr pNativeObject, ref GH_Number pValue)
	{
		if (pValue == null)
		{
			pValue = new GH_Number();
		}
		GH_Number gH_Number = pValue;
		double num = *pfj((pk*)pNativeObject.ToPointer());
		((GH_Goo<double>)gH_Number).Value = num;
	}

	internal static void ReadGeometryGoo(nint pNativeObject, ref IGH_GeometricGoo pValue)
	{
	}

	internal static void RegisterTypeConverter(Type pType, Quavevia.TypeConverter pConverter)
	{
		Attribute[] obj = new Attribute[1] { new Quavevia.TypeConverterAttribute(pConverter) };
		// The attribute is added at run time through TypeDescriptor, which is where
		// WriteConvertedValue looks it up.
		TypeDescriptor.AddAttributes(pType, obj);
	}

	internal static unsafe void* DeleteEntity(TbGeEntity3d* b, uint A_0)
	{
		// pvg always runs on b. Bit 0 of A_0 then decides whether the 16-byte block is also freed:
		// A_0 = 1 frees it, A_0 = 0 does not. b is returned in both cases.
		pvg(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 16uL);
		}
		return b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool WriteBool(object pObject, IntPtr pNativeObject)
	{
		// Each typed writer unboxes with an exact cast. For example, a boxed int passed here or to
		// WriteDouble throws InvalidCastException. When the store succeeds, the result is always
		// true.
		ValueType val = (ValueType)pObject;
		byte value = (byte)((bool)val ? 1 : 0);
		*(byte*)lhs((ObjectLevel5*)pNativeObject.ToPointer()) = value;
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool WriteByte(object pObject, IntPtr pNativeObject)
	{
		ValueType val = (ValueType)pObject;
		byte value = (byte)val;
		*pfi((ny*)pNativeObject.ToPointer()) = value;
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool WriteUInt16(object pObject, IntPtr pNativeObject)
	{
		ValueType val = (ValueType)pObject;
		ushort value = (ushort)val;
		*pfh((nw*)pNativeObject.ToPointer()) = value;
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool WriteUInt32(object pObject, IntPtr pNativeObject)
	{
		ValueType val = (ValueType)pObject;
		// The uint is stored through an int pointer with the same bits, so 4294967295 is written
		// as the bit pattern of -1.
		uint num = (uint)val;
		*(int*)pfg((nu*)pNativeObject.ToPointer()) = (int)num;
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool WriteUInt64(object pObject, IntPtr pNativeObject)
	{
		ValueType val = (ValueType)pObject;
		// The same bit-preserving store as WriteUInt32, here for 64 bits.
		ulong num = (ulong)val;
		*(long*)pff((nt*)pNativeObject.ToPointer()) = (long)num;
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool WriteSByte(object pObject, IntPtr pNativeObject)
	{
		ValueType val = (ValueType)pObject;
		sbyte value = (sbyte)val;
		*pfb((xd*)pNativeObject.ToPointer()) = value;
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool WriteInt16(object pObject, IntPtr pNativeObject)
	{
		ValueType val = (ValueType)pObject;
		short value = (short)val;
		*pfe((nv*)pNativeObject.ToPointer()) = value;
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool WriteInt32(object pObject, IntPtr pNativeObject)
	{
		ValueType val = (ValueType)pObject;
		int num = (int)val;
		*lff((HandleObject*)pNativeObject.ToPointer()) = num;
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool WriteInt64(object pObject, IntPtr pNativeObject)
	{
		ValueType val = (ValueType)pObject;
		long num = (long)val;
		*pfd((ns*)pNativeObject.ToPointer()) = num;
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool WriteSingle(object pObject, IntPtr pNativeObject)
	{
		ValueType val = (ValueType)pObject;
		float value = (float)val;
		*pfc((xg*)pNativeObject.ToPointer()) = value;
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool WriteDouble(object pObject, IntPtr pNativeObject)
	{
		ValueType val = (ValueType)pObject;
		double num = (double)val;
		*pfj((pk*)pNativeObject.ToPointer()) = num;
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool WriteBooleanGoo(object pObject, nint pNativeObject)
	{
		// The goo writers unwrap Value and dispatch again on its type. A converter must therefore
		// be registered for the inner type (bool, int, Point3d, Curve and so on). A goo whose
		// Value is null writes nothing and still returns true.
		WriteConvertedValue((object)((GH_Goo<bool>)pObject).Value, pNativeObject);
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool WriteIntegerGoo(object pObject, nint pNativeObject)
	{
		WriteConvertedValue((object)((GH_Goo<int>)pObject).Value, pNativeObject);
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool WriteNumberGoo(object pObject, nint pNativeObject)
	{
		WriteConvertedValue((object)((GH_Goo<double>)pObject).Value, pNativeObject);
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool WritePointGoo(object pObject, nint pNativeObject)
	{
		WriteConvertedValue((object)((GH_Point)pObject).Value, pNativeObject);
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool WriteVectorGoo(object pObject, nint pNativeObject)
	{
		WriteConvertedValue((object)((GH_Goo<Vector3d>)pObject).Value, pNativeObject);
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool WriteCurveGoo(object pObject, nint pNativeObject)
	{
		WriteConvertedValue((object)((GH_Curve)pObject).Value, pNativeObject);
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool WriteBrepGoo(object pObject, nint pNativeObject)
	{
		WriteConvertedValue((object)((GH_Brep)pObject).Value, pNativeObject);
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool WriteSurfaceGoo(object pObject, nint pNativeObject)
	{
		WriteConvertedValue((object)((GH_Surface)pObject).Value, pNativeObject);
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool WriteExtrusionGoo(object pObject, nint pNativeObject)
	{
		WriteConvertedValue((object)((GH_Extrusion)pObject).Value, pNativeObject);
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool WriteMeshGoo(object pObject, nint pNativeObject)
	{
		WriteConvertedValue((object)((GH_GeometricGoo<Mesh>)pObject).Value, pNativeObject);
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool WriteSubDGoo(object pObject, nint pNativeObject)
	{
		WriteConvertedValue((object)((GH_SubD)pObject).Value, pNativeObject);
		return true;
	}

	internal static unsafe ErrorStatus AssignObject(xc* b, EntityBox* pObject, [MarshalAs(UnmanagedType.U1)] bool bAutoDelete)
	{
		// Forwards to pjv with the pointer and object reinterpreted, and with bAutoDelete
		// unchanged, then casts the integer result to ErrorStatus.
		ErrorStatus result = (ErrorStatus)pjv((TbRfPointer*)b, (TbRxObject*)pObject, bAutoDelete);
		return result;
	}

	internal unsafe static void* PlacementAllocate(ulong size, void* _Where, d.__clr_placement_new_t tag)
	{
		// Placement construction: the caller supplies the storage, so its address is returned as
		// is and nothing is allocated.
		void* result = _Where;
		return result;
	}

	internal unsafe static void NoOpContainerBase(std._Container_base0* b, std._Container_base0* A_0)
	{
	}

	internal unsafe static std.wj* ForwardIterator(std.wj* _Arg)
	{
		std.wj* result = _Arg;
		return result;
	}

	internal unsafe static std.wl* ConstructPair(std.wl* b, std._One_then_variadic_args_t _, std.wj* _Val1)
	{
		ForwardValue(_Val1);
		ozd((std.wk*)b);
		return b;
	}

	internal unsafe static std.wj* ForwardValue(std.wj* _Arg)
	{
		std.wj* result = _Arg;
		return result;
	}

	internal unsafe static std.wk* ForwardAllocator(std.wk* _Val)
	{
		std.wk* result = _Val;
		return result;
	}

	internal unsafe static void AssignStringPointer(char** _Obj, char** b)
	{
		// Both branches store the 8-byte pointer held at b into the slot at _Obj through
		// AllocateAt. CopyStringPointer performs the same store.
		if (AlwaysFalse())
		{
			char** argument = IdentityStringPointer(b);
			CopyStringPointer(PassCharPtrPtr(_Obj), argument);
		}
		else
		{
			*(long*)AllocateAt(8uL, PassCharPtrPtr(_Obj)) = *(long*)IdentityStringPointer(b);
		}
	}

	internal unsafe static void SwapContainers(std.sh* b, std.sh* _Right)
	{
		NoOpContainerBase((std._Container_base0*)b, (std._Container_base0*)_Right);
	}

	internal unsafe static char** IdentityStringPointer(char** _Arg)
	{
		char** result = _Arg;
		return result;
	}

	internal unsafe static char** CopyStringPointer(char** _Location, char** b)
	{
		char** ptr = (char**)AllocateAt(8uL, _Location);
		*(long*)ptr = *(long*)IdentityStringPointer(b);
		char** result = ptr;
		return result;
	}

	internal unsafe static TbApDocument* native_cast(RhinoDoc cli_doc)
	{
		// RhinoCommon's Interop supplies the unmanaged document pointer, which TbApGetDocument
		// maps to its document.
		IntPtr intPtr = Interop.NativeRhinoDocPointer(cli_doc);
		TbApDocument* result = TbApGetDocument(intPtr.ToPointer());
		return result;
	}

	internal unsafe static TbDbDatabase* native_db(RhinoObject cli_obj)
	{
		TbDbDatabase* result;
		// A null object gives a null database. Otherwise the lookup uses both the document pointer
		// and the object's worksession reference serial number.
		if (cli_obj == null)
		{
			result = null;
		}
		else
		{
			uint worksessionReferenceSerialNumber = cli_obj.WorksessionReferenceSerialNumber;
			IntPtr intPtr = Interop.NativeRhinoDocPointer(cli_obj.Document);
			result = TbApGetDatabase(intPtr.ToPointer(), worksessionReferenceSerialNumber);
		}

		return result;
	}

	internal unsafe static ErrorStatus tbutNewString(char* pInput, ref string pOutput)
	{
		IntPtr intPtr = new IntPtr((void*)pInput);
		// Reads a null-terminated UTF-16 string. A null pointer yields a null string, and the
		// status is eOk in every case.
		pOutput = Marshal.PtrToStringUni(intPtr);
		ErrorStatus result = ErrorStatus.eOk;
		return result;
	}

	internal unsafe static ErrorStatus tbutUpdString(char* pInput, ref string pOutput)
	{
		IntPtr intPtr = new IntPtr((void*)pInput);
		pOutput = Marshal.PtrToStringUni(intPtr);
		ErrorStatus result = ErrorStatus.eOk;
		return result;
	}

	internal unsafe static HINSTANCE__* TbGhResourceInstance()
	{
		HINSTANCE__* result = null;
		return result;
	}

	internal static void ThrowNestedException(Exception innerException, Exception nestedException)
	{
		// Keeps both exceptions: the primary one that stopped the load and the one raised during
		// cleanup.
		throw new c.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowLoadException(string errorMessage)
	{
		throw new c.ModuleLoadException(errorMessage);
	}

	internal static void ThrowLoadExceptionWithInner(string errorMessage, Exception innerException)
	{
		throw new c.ModuleLoadException(errorMessage, innerException);
	}

	internal static void RegisterUnloadHandler(EventHandler handler)
	{
		// Handlers added here run on module unload. RegisterUnloadEvents uses it to add
		// OnDomainUnload.
		c.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		// Recorded reason values of 0 and 1 (process detach and attach in DllMain terms) give
		// false, and other values give true.
		if (unchecked(__scrt_native_dllmain_reason) - 0 <= 1)
		{
			return false;
		}
		return true;
	}

	[SecuritySafeCritical]
	internal unsafe static int ExitCookieNoOp(void* cookie)
	{
		GC.KeepAlive((object)int.MaxValue);
		return 0;
	}

	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsManagedStartupActive()
	{
		// True when pgc() holds and kfe is clear, or when pgd() holds, kfk is clear and native
		// startup is still uninitialized.
		return ((pgc() && !kfe) || (pgd() && !kfk && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized)) ? true : false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDllInitialized()
	{
		return kfc;
	}

	internal static void ResetPendingCount()
	{
		// While kfg is 0, OnDomainUnload does nothing.
		kfg = 0;
	}

	internal static void ResetWorkState()
	{
		// Clearing kew re-arms OnDomainUnload's run-once exchange.
		kew = 0;
	}

	internal static void ResetInitFlag()
	{
		kfi = false;
	}

	internal static void ResetJetProgress()
	{
		kfj = c.Progress.NotStarted;
	}

	internal static void ResetUnloadProgress()
	{
		kez = c.Progress.NotStarted;
	}

	internal static void ResetRegisterProgress()
	{
		kfl = c.Progress.NotStarted;
	}

	internal static void ResetDefaultProgress()
	{
		kfb = c.Progress.NotStarted;
	}

	[SecuritySafeCritical]
	internal unsafe static void InitializeAppDomain(c.LanguageSupport* b)
	{
		// The message is stored before pgg runs, so a failure inside pgg is reported with this
		// stage's text by GetLoadErrorMessage.
		SetHandleTarget((xi*)b, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		pgg();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void RegisterUnloadEvents(c.LanguageSupport* b)
	{
		SetHandleTarget((xi*)b, "The C++ module failed to load during registration for the unload events.\n");
		RegisterUnloadHandler(OnDomainUnload);
	}

	[SecurityCritical]
	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	[SecurityCritical]
	internal unsafe static int RunExitCallbacks(void* cookie)
	{
		// The order is: the exit callback, then clearing kfe, then (only if kfh is set) _cexit,
		// marking native startup uninitialized and clearing kfh, and finally clearing kfk. After
		// this, IsManagedStartupActive can report true again.
		_exit_callback();
		kfe = false;
		if (kfh)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			kfh = false;
		}
		kfk = false;
		return 0;
	}

	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	internal static void OnDomainUnload(object _, EventArgs __)
	{
		// Runs its body at most once until kew is reset, because only the first
		// Interlocked.Exchange sees 0. It is also skipped while kfg is 0. The decrement result is
		// captured before the callback. Example: with kff at 2, an unload makes it 1 and skips
		// pgx. The next unload makes it 0 and calls pgx.
		if (kfg != 0 && Interlocked.Exchange(ref kew, 1) == 0)
		{
			bool num = Interlocked.Decrement(ref kff) == 0;
			RunAppExitCallback();
			if (num)
			{
				pgx();
			}
		}
	}

	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal unsafe static void HandleUnloadFailure(c.LanguageSupport* b, Exception innerException)
	{
		try
		{
			// Undoes InitializeModule's increment of kff. Unlike OnDomainUnload it has no kew or
			// kfg guard, because it runs only after a failed load.
			bool num = Interlocked.Decrement(ref kff) == 0;
			RunAppExitCallback();
			if (num)
			{
				pgx();
			}
		}
		catch (Exception nestedException)
		{
			// A failure during cleanup is rethrown together with the original load failure. The
			// parameterless catch handles non-Exception throws and passes null as the nested
			// exception.
			ThrowNestedException(innerException, nestedException);
		}
		catch
		{
			ThrowNestedException(innerException, null);
		}
	}

	[SecurityCritical]
	internal unsafe static c.LanguageSupport* AllocateGcHandle(c.LanguageSupport* b)
	{
		AllocHandle((xi*)b);
		return b;
	}

	[SecurityCritical]
	internal unsafe static void FreeGcHandle(c.LanguageSupport* b)
	{
		FreeHandle((xi*)b);
	}

	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal unsafe static void InitializeModule(c.LanguageSupport* b)
	{
		// flag records whether kff was incremented, so cleanup after a failure only decrements a
		// count that was actually raised.
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetHandleTarget((xi*)b, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			// The increment and the flag update sit in a finally block of a constrained region, so
			// a thread abort cannot separate them.
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref kff);
				flag = true;
			}
			pgu(b);
		}
		catch (Exception innerException)
		{
			if (flag)
			{
				HandleUnloadFailure(b, innerException);
			}
			// The message is whatever SetHandleTarget stored last, so it names the stage that was
			// running when the failure happened. The generic text set above is used if no later
			// stage replaced it.
			string errorMessage = GetLoadErrorMessage((xi*)b);
			ThrowLoadExceptionWithInner(errorMessage, innerException);
		}
		catch
		{
			if (flag)
			{
				HandleUnloadFailure(b, null);
			}
			string errorMessage2 = GetLoadErrorMessage((xi*)b);
			ThrowLoadExceptionWithInner(errorMessage2, null);
		}
	}

	[SecuritySafeCritical]
	internal unsafe static string GetLoadErrorMessage(xi* b)
	{
		// The first 8 bytes at b hold a GCHandle created by AllocHandle. Its target is expected to
		// be the string stored by SetHandleTarget.
		IntPtr value = new IntPtr(*(long*)b);
		GCHandle gCHandle = (GCHandle)value;
		return (string)gCHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static xi* SetHandleTarget(xi* b, string t)
	{
		IntPtr value = new IntPtr(*(long*)b);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = t;
		return b;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeHandle(xi* b)
	{
		IntPtr value = new IntPtr(*(long*)b);
		GCHandle value2 = (GCHandle)value;
		// The slot is zeroed after Free so it no longer holds the released handle value.
		value2.Free();
		*(long*)b = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static xi* AllocHandle(xi* b)
	{
		// The handle starts with a null target. SetHandleTarget fills it later without allocating
		// a new handle.
		IntPtr value = (IntPtr)GCHandle.Alloc((object)null);
		*(long*)b = (long)value;
		return b;
	}
}
