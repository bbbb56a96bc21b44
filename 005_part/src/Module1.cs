/*
 * Declares the managed entry points for native routines that read and change land and terrain
 * objects, and adds small converters between RhinoCommon or System.Drawing values and native ON_
 * pointers. Nearly every routine takes a _GUID pointer that names the object. Setters and
 * predicates return a bool marshalled as one byte. Indexed items such as divisions, earthmoving
 * entries and level curves are exposed as a count function plus accessors that take an int index.
 * The helpers at the end fill caller-provided native storage (ToOnColor, ToOnPoint) or wrap native
 * results as managed values (ToPoint3dArray, ToCurve, ToColor), so callers must supply valid
 * buffers and keep managed curves alive while native code uses their pointers.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Rhino.Geometry;
using Rhino.Runtime;

internal partial class Module1
{
	/// <summary>
	/// UnmanagedType.U1 marshals bool as a single byte rather than the default four-byte Win32
	/// BOOL, so these signatures expect a one-byte native bool for both the argument and the
	/// result.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LA_SetLandsObjectAdjustToTerrain(_GUID* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// Reads back the flag that LA_SetLandsObjectAdjustToTerrain writes for the same _GUID.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LA_IsLandsObjectAdjustToTerrainOn(_GUID* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LA_SetLandsObject3d(_GUID* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// The 2d and 3d setters are separate calls, each taking its own bool, and each has a matching
	/// LA_IsLandsObject...On query.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LA_SetLandsObject2d(_GUID* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LA_IsLandsObject3dOn(_GUID* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LA_IsLandsObject2dOn(_GUID* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LA_LandsObjectUpdate(_GUID* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LA_IsLandsObject(_GUID* p0);

	/// <summary>
	/// These mesh getters return a _GUID by value instead of a pointer, so the result can be stored
	/// in a local without any native ownership to track.
	/// </summary>
	internal unsafe static partial _GUID LA_GetTerrainBaseMesh(_GUID* p0);

	internal unsafe static partial _GUID LA_GetTerrainDivisionMeshAt(_GUID* p0, int p1);

	internal unsafe static partial _GUID LA_GetTerrainMesh(_GUID* p0);

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static partial bool LA_TerrainRemoveDivisionAt(_GUID* p0, int p1);

	/// <summary>
	/// Returns a raw ON_Curve pointer. ToCurve takes the address of such a pointer and returns null
	/// when the pointer itself is zero.
	/// </summary>
	internal unsafe static partial ON_Curve* LA_GetTerrainDivisionCurveAt(_GUID* p0, int p1);

	/// <summary>
	/// Pairs with LA_GetTerrainDivisionCurveAt, LA_GetTerrainDivisionMeshAt and
	/// LA_TerrainRemoveDivisionAt, which all address a division by the int index p1.
	/// </summary>
	internal unsafe static partial int LA_GetTerrainDivisionCount(_GUID* p0);

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static partial bool LA_TerrainDivide(_GUID* p0, ON_Curve* p1);

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static partial bool LA_TerrainRemoveEarthmovingAt(_GUID* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LA_SetTerrainPathWidthAt(_GUID* p0, int p1, double p2);

	internal unsafe static partial double LA_GetTerrainPathWidthAt(_GUID* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LA_SetTerrainSlopeAngleAt(_GUID* p0, int p1, double p2);

	internal unsafe static partial double LA_GetTerrainSlopeAngleAt(_GUID* p0, int p1);

	internal unsafe static partial ON_Curve* LA_GetTerrainEarthmovingCurveAt(_GUID* p0, int p1);

	/// <summary>
	/// Returns an LA.EarthMoving by value. LA_GetTerrainEarthmovingCount gives the count for the
	/// index p1 used by this accessor and by the path width, slope angle and removal calls.
	/// </summary>
	internal unsafe static partial LA.EarthMoving LA_GetTerrainEarthmovingAt(_GUID* p0, int p1);

	internal unsafe static partial int LA_GetTerrainEarthmovingCount(_GUID* p0);

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static partial bool LA_TerrainAddPath(_GUID* p0, ON_Curve* p1, double p2, double p3, [MarshalAs(UnmanagedType.U1)] bool p4);

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static partial bool LA_TerrainAddCutAndFill(_GUID* p0, ON_Curve* p1, double p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static partial bool LA_TerrainAddHole(_GUID* p0, ON_Curve* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static partial bool LA_TerrainRemoveBoundary(_GUID* p0);

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static partial bool LA_SetTerrainBoundary(_GUID* p0, ON_Curve* p1);

	internal unsafe static partial ON_Curve* LA_GetTerrainBoundary(_GUID* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LA_SetTerrainLevelPoints(_GUID* p0, g* p1);

	/// <summary>
	/// Takes the output storage as its first argument and returns a g pointer. That pointer is the
	/// kind ToPoint3dArray reads.
	/// </summary>
	internal unsafe static partial g* LA_GetTerrainLevelPoints(g* p0, _GUID* p1);

	/// <summary>
	/// ToPoint3dArray uses only these two calls, PointArrayCount for the length and PointArrayAt
	/// for each element.
	/// </summary>
	internal unsafe static partial int PointArrayCount(g* A0);

	internal unsafe static partial ON_3dPoint* PointArrayAt(g* A0, int A1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LA_TerrainAddLevelPoints(_GUID* p0, g* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LA_TerrainRemoveLevelCurveAt(_GUID* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LA_TerrainAddLevelCurve(_GUID* p0, ON_Curve* p1);

	internal unsafe static partial ON_Curve* LA_GetTerrainLevelCurveAt(_GUID* p0, int p1);

	internal unsafe static partial int LA_GetTerrainLevelCurveCount(_GUID* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LA_SetTerrainTextInterval(_GUID* p0, double p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LA_SetTerrainTextHeight(_GUID* p0, double p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LA_SetTerrainTextStyle(_GUID* p0, _GUID* p1);

	/// <summary>
	/// Line weight is set per LA.Contour kind, and LA_GetTerrainContourLineWeight reads it back
	/// with the same kind argument.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LA_SetTerrainContourLineWeight(_GUID* p0, LA.Contour p1, int p2);

	/// <summary>
	/// Fills the ON_Color at A0 from three ints. ToOnColor passes them as red, green, blue, and no
	/// alpha argument exists.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ON_Color* ColorConstruct(ON_Color* A0, int A1, int A2, int A3);

	/// <summary>
	/// The colour is passed by value, so a caller builds it in local storage with ToOnColor and
	/// then dereferences the returned pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LA_SetTerrainContourColor(_GUID* p0, LA.Contour p1, ON_Color p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LA_SetTerrainIndexContourEveryN(_GUID* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LA_SetTerrainIndexContours(_GUID* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// Interval and count are set by separate calls, LA_SetTerrainContourInterval with a double and
	/// LA_SetTerrainContourCount with an int.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static partial bool LA_SetTerrainContourInterval(_GUID* p0, double p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LA_SetTerrainContourCount(_GUID* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern double LA_GetTerrainTextInterval(_GUID* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern double LA_GetTerrainTextHeight(_GUID* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern _GUID LA_GetTerrainTextStyle(_GUID* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int LA_GetTerrainContourLineWeight(_GUID* p0, LA.Contour p1);

	/// <summary>
	/// Writes into the caller-provided buffer p0 and returns an ON_Color pointer. ToColor turns
	/// that pointer into a System.Drawing.Color.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ON_Color* LA_GetTerrainContourColor(ON_Color* p0, _GUID* p1, LA.Contour p2);

	/// <summary>
	/// ColorBlue, ColorGreen and ColorRed are the only reads ToColor makes from an ON_Color.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ColorBlue(ON_Color* A0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ColorGreen(ON_Color* A0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ColorRed(ON_Color* A0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int LA_GetTerrainIndexContourEveryN(_GUID* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LA_IsTerrainIndexContoursOn(_GUID* p0);

	internal unsafe static partial double LA_GetTerrainContourInterval(_GUID* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int LA_GetTerrainContourCount(_GUID* p0);

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static partial bool LA_SetTerrainBaseHeight(_GUID* p0, double p1);

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static partial bool LA_SetTerrainBase(_GUID* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LA_SetTerrainUseGridToModel(_GUID* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static partial bool LA_SetTerrainSimplifyTolerance(_GUID* p0, int p1);

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static partial bool LA_SetTerrainSimplify(_GUID* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static partial bool LA_SetTerrainSmoothPasses(_GUID* p0, int p1);

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static partial bool LA_SetTerrainSmooth(_GUID* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static partial bool LA_SetTerrainGridRotation(_GUID* p0, double p1);

	/// <summary>
	/// The cell size is set as two doubles in one call but read back through the separate
	/// LA_GetTerrainCellSizeX and LA_GetTerrainCellSizeY getters.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static partial bool LA_SetTerrainCellSize(_GUID* p0, double p1, double p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LA_SetTerrainGriddedSurface(_GUID* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	internal unsafe static partial double LA_GetTerrainBaseHeight(_GUID* p0);

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static partial bool LA_IsTerrainBaseOn(_GUID* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LA_IsTerrainUseGridToModelOn(_GUID* p0);

	internal unsafe static partial int LA_GetTerrainSimplifyTolerance(_GUID* p0);

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static partial bool LA_IsTerrainSimplifyOn(_GUID* p0);

	internal unsafe static partial int LA_GetTerrainSmoothPasses(_GUID* p0);

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static partial bool LA_IsTerrainSmoothOn(_GUID* p0);

	internal unsafe static partial double LA_GetTerrainGridRotation(_GUID* p0);

	internal unsafe static partial double LA_GetTerrainCellSizeY(_GUID* p0);

	internal unsafe static partial double LA_GetTerrainCellSizeX(_GUID* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool LA_IsTerrainGriddedSurfaceOn(_GUID* p0);

	internal unsafe static partial g* PointArrayConstruct(g* A0);

	internal unsafe static partial void PointArrayAppend(g* A0, ON_3dPoint* A1);

	/// <summary>
	/// Fills the caller-provided point A0 with A1, A2 and A3. ToOnPoint passes x, y, z in that
	/// order.
	/// </summary>
	internal unsafe static partial ON_3dPoint* PointConstruct(ON_3dPoint* A0, double A1, double A2, double A3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern g* PointArrayConstruct(g* A0, g* A1);

	internal unsafe static partial void PointArrayDestroy(g* A0);

	/// <summary>
	/// LA_AddTerrain has two overloads, this one taking a g pointer and a later one taking an h
	/// pointer. Both return a _GUID by value.
	/// </summary>
	internal unsafe static partial _GUID LA_AddTerrain(g* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	internal unsafe static partial h* CurveArrayConstruct(h* p0);

	/// <summary>
	/// Appends through a pointer to an ON_Curve pointer, one more level of indirection than the
	/// single curve setters use.
	/// </summary>
	internal unsafe static partial void CurveArrayAppend(h* p0, ON_Curve** p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern h* CurveArrayConstruct(h* p0, h* p1);

	/// <summary>
	/// Takes a size argument along with the pointer, like delete(void*, ulong), which is declared once, in 007's Module1.DefaultSlots.cs.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ArrayDelete(void* p0, ulong p1);

	internal unsafe static partial void CurveArrayDestroy(h* p0);

	internal unsafe static partial _GUID LA_AddTerrain(h* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static partial bool LA_IsTerrain(_GUID* p0);

	/// <summary>
	/// Takes no arguments and returns an LA.Version struct by value.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern LA.Version LA_GetVersion();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool LA_Init();

	/// <summary>
	/// Sizes the result from PointArrayCount and then copies each element through cb. For a count
	/// of 3, for example, it fills indexes 0, 1 and 2. For a count of 0 the loop never runs and an
	/// empty array is returned.
	/// </summary>
	internal unsafe static Point3d[] ToPoint3dArray(g* points)
	{
		int num = 0;
		Point3d[] array = null;
		array = new Point3d[PointArrayCount(points)];
		num = 0;
		// The count is fetched again on every pass. The loop bound therefore follows the native
		// count, while the array length stays at the value read once above.
		while (num < PointArrayCount(points))
		{
			array[num] = cb(PointArrayAt(points, num));
			num++;
		}
		return array;
	}

	/// <summary>
	/// Dereferences pOnCurve before any check, so the outer pointer must be valid. Only a zero
	/// inner pointer is reported as null.
	/// </summary>
	internal unsafe static Curve ToCurve(ON_Curve** pOnCurve)
	{
		if ((nint)(*pOnCurve) == 0L)
		{
			return null;
		}
		IntPtr ptr = new IntPtr(*pOnCurve);
		// CreateFromNativePointer builds a RhinoCommon geometry object. The "as Curve" cast yields
		// null when that object is not a Curve, so callers must handle null in both cases.
		return Interop.CreateFromNativePointer(ptr) as Curve;
	}

	/// <summary>
	/// Copies the blue, green and red channels of c into t and returns t, so the call can be used
	/// inline as an argument. The alpha channel is not passed on: for Color.FromArgb(128, 10, 20,
	/// 30) the call is ColorConstruct(t, 10, 20, 30).
	/// </summary>
	internal unsafe static ON_Color* ToOnColor(ON_Color* t, ref Color c)
	{
		int blue = c.B;
		int green = c.G;
		int red = c.R;
		ColorConstruct(t, red, green, blue);
		return t;
	}

	/// <summary>
	/// Color.FromArgb with three arguments sets alpha to 255, so native components 10, 20 and 30
	/// come back as an opaque colour. It throws ArgumentException if any component is outside 0 to
	/// 255.
	/// </summary>
	internal unsafe static Color ToColor(ON_Color* c)
	{
		int blue = ColorBlue(c);
		int green = ColorGreen(c);
		int red = ColorRed(c);
		return Color.FromArgb(red, green, blue);
	}

	/// <summary>
	/// Writes X, Y and Z of point into the caller-owned storage c and returns c. point is passed by
	/// ref but only read.
	/// </summary>
	internal unsafe static ON_3dPoint* ToOnPoint(ON_3dPoint* c, ref Point3d point)
	{
		double z = point.Z;
		double y = point.Y;
		double x = point.X;
		PointConstruct(c, x, y, z);
		return c;
	}

	/// <summary>
	/// A null curve gives a null native pointer. The native functions that take an ON_Curve pointer
	/// therefore receive null for a missing curve.
	/// </summary>
	internal unsafe static ON_Curve* ToOnCurve(ref Curve pCurve)
	{
		if (pCurve == null)
		{
			return null;
		}
		// NativeGeometryConstPointer yields a pointer into the geometry held by pCurve, so the
		// result is usable only while that managed curve is alive and unchanged.
		IntPtr ptr = Interop.NativeGeometryConstPointer(pCurve);
		return (ON_Curve*)ptr.ToPointer();
	}

	/// <summary>
	/// Returns true unconditionally, with no other work on load.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool OnManagedLoad()
	{
		return true;
	}

	/// <summary>
	/// Returns true unconditionally, with no cleanup on unload.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool OnManagedUnload()
	{
		return true;
	}
}
