/*
 * Connects native handle records with Grasshopper canvas objects for the partial Module1 class.
 * Many members are thin helpers over raw memory. They free the buffer whose pointer sits at the
 * start of a record, index into it with a fixed element size, copy or move runs of elements, or
 * pass a release call down through a series of base record types. A group of adapters covers
 * number sliders, dial knobs, boolean toggles, digit scrollers, value lists and multi-dimensional
 * sliders: their get and set methods first recover the Grasshopper object from the native record,
 * then read or write its value or range, convert between decimal and double, and report an
 * ErrorStatus. A GCHandle kept in a record's first pointer-sized slot carries a managed byte
 * array, and it must be allocated before it is read or set, then freed once. Other helpers turn
 * line sequences into Grasshopper output, map numeric IFC type codes to names and choose nick
 * names.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Grasshopper.GUI.Base;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Special;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

internal partial class Module1
{
	/// <summary>
	/// Allocates a GCHandle with no target and writes its IntPtr into the first pointer-sized slot
	/// of self. It returns self so the call can be chained, and the handle stays allocated until
	/// something frees it through that slot.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static ObjectAttributesHandle* AllocHandleInto(ObjectAttributesHandle* self)
	{
		IntPtr destination = (IntPtr)GCHandle.Alloc(null);
		*(void**)self = destination.ToPointer();
		return self;
	}

	/// <summary>
	/// Reuses the bad-allocation path by reinterpreting the record as its bad_alloc base.
	/// </summary>
	internal unsafe static void ThrowBadArrayLength(stdext.bad_array_new_length* self)
	{
		ThrowBadAlloc((stdext.bad_alloc*)self);
	}

	internal unsafe static void* AllocateBytes(ulong _Bytes)
	{
		return @new(_Bytes);
	}

	/// <summary>
	/// Chooses an allocator by size. Zero bytes yields null without allocating, requests of 4096
	/// bytes or more go to AllocateLargeBlock, and smaller ones go to AllocateBytes. For example,
	/// 100 bytes takes the last branch and 8192 takes the large-block branch. The AlwaysFalse
	/// branch runs only when that call returns true.
	/// </summary>
	internal unsafe static void* AllocateBytesChecked(ulong _Bytes)
	{
		void* result;
		if (_Bytes == 0L)
		{
			result = null;
		}
		else if (AlwaysFalse())
		{
			result = AllocateBytes(_Bytes);
		}
		else if (_Bytes >= 4096L)
		{
			result = AllocateLargeBlock(_Bytes);
		}
		else
		{
			result = AllocateBytes(_Bytes);
		}
		return result;
	}

	/// <summary>
	/// Nothing is copied from other; self is returned as it was, so assignment leaves the
	/// destination unchanged.
	/// </summary>
	[SpecialName]
	internal unsafe static std.NativeBlock60* CopyAssign(std.NativeBlock60* self, std.NativeBlock60* other)
	{
		return self;
	}

	/// <summary>
	/// Returns self without writing to it; the tag argument only selects this overload.
	/// </summary>
	internal unsafe static std.NativeBlock60* ConstructExact(std.NativeBlock60* self, std._Exact_args_t tag)
	{
		return self;
	}

	/// <summary>
	/// Equals long.MaxValue, which is 2^63 - 1.
	/// </summary>
	internal static long MaxLongValue()
	{
		return 9223372036854775807L;
	}

	/// <summary>
	/// Returns the pointer to the smaller value. The test is strict, so on a tie _Left wins: for 5
	/// and 5 the left pointer comes back.
	/// </summary>
	internal unsafe static ulong* SelectSmallerULong(ulong* _Left, ulong* _Right)
	{
		ulong* result;
		if (*_Right < *_Left)
		{
			result = _Right;
		}
		else
		{
			result = _Left;
		}
		return result;
	}

	/// <summary>
	/// No memory is obtained here; the given address is handed back as is, and _Size plays no part.
	/// </summary>
	internal unsafe static void* AllocateAt(ulong _Size, void* _Where)
	{
		return _Where;
	}

	internal unsafe static bool* IdentityBoolPtr(bool* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reinterprets the same memory as a _GUID without copying, so writes through the result change
	/// self.
	/// </summary>
	internal unsafe static _GUID* AsGuidPointer(TbDbUUID* self)
	{
		return (_GUID*)self;
	}

	/// <summary>
	/// Frees the buffer whose address is stored at the start of the record.
	/// </summary>
	internal unsafe static void ReleaseBuffer(NativeBlock52* self)
	{
		FreeMemory(*(void**)self);
	}

	/// <summary>
	/// Reads the array base stored at the start of the record and steps index pointer-sized slots
	/// from it. Callers must keep index inside the array, because no bound is tested here.
	/// </summary>
	internal unsafe static void** ElementSlot(NativeBlock52* self, int index)
	{
		return *(void***)self + index;
	}

	internal unsafe static void ReleaseStorage(NativeBlock51* self)
	{
		FreeMemory(*(void**)self);
	}

	internal unsafe static void ReleaseVector(NativeBlock48* self)
	{
		FreeMemory(*(void**)self);
	}

	/// <summary>
	/// Each 2D point takes 16 bytes, two doubles, so index 3 lands 48 bytes past the base. The
	/// index is widened to long before the multiply, so the offset cannot overflow int.
	/// </summary>
	internal unsafe static TbGePoint2d* PointElementAt(NativeBlock48* self, int index)
	{
		return (TbGePoint2d*)(*(byte**)self + index * 16L);
	}

	internal unsafe static void** IdentityVoidPtrPtr(void** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// memcpy needs non-overlapping ranges, while the Move variants use memmove for ranges that
	/// overlap. The byte count is nCount times 8, so 10 doubles copy 80 bytes.
	/// </summary>
	internal unsafe static void CopyDoubles(double* pDest, ulong nBufLen, double* pSource, ulong nCount)
	{
		memcpy(pDest, pSource, nCount * 8L);
	}

	internal unsafe static double* IdentityDouble(double* _Val)
	{
		return _Val;
	}

	internal unsafe static void** IdentityPtrValue(void** _Val)
	{
		return _Val;
	}

	internal unsafe static int* IdentityInt(int* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// memmove tolerates overlapping source and destination, which matters when elements shift
	/// within one array; each int takes 4 bytes.
	/// </summary>
	internal unsafe static void MoveInts(int* pDest, ulong nBufLen, int* pSource, ulong nCount)
	{
		memmove(pDest, pSource, nCount * 4L);
	}

	internal unsafe static void CopyInts(int* pDest, ulong nBufLen, int* pSource, ulong nCount)
	{
		memcpy(pDest, pSource, nCount * 4L);
	}

	internal unsafe static void MovePointers(void** pDest, ulong nBufLen, void** pSource, ulong nCount)
	{
		memmove(pDest, pSource, nCount * 8L);
	}

	internal unsafe static void CopyPointers(void** pDest, ulong nBufLen, void** pSource, ulong nCount)
	{
		memcpy(pDest, pSource, nCount * 8L);
	}

	internal unsafe static void MoveDoubles(double* pDest, ulong nBufLen, double* pSource, ulong nCount)
	{
		memmove(pDest, pSource, nCount * 8L);
	}

	internal unsafe static int* IdentityIntArg(int* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ReleaseTable(NativeBlock50* self)
	{
		FreeMemory(*(void**)self);
	}

	internal unsafe static void** PointerSlotAt(NativeBlock52* self, int index)
	{
		return *(void***)self + index;
	}

	/// <summary>
	/// Int elements are 4 bytes each, so the result is the stored base plus index ints.
	/// </summary>
	internal unsafe static int* IntSlotAt(NativeBlock51* self, int index)
	{
		return *(int**)self + index;
	}

	/// <summary>
	/// A 3D point is three doubles, 24 bytes, so index 2 starts 48 bytes in.
	/// </summary>
	internal unsafe static TbGePoint3d* Point3dAt(NativeBlock49* self, int index)
	{
		return (TbGePoint3d*)(*(byte**)self + index * 24L);
	}

	/// <summary>
	/// Only a non-null storage pointer reaches DeleteStorage, so a record that never got storage is
	/// left alone.
	/// </summary>
	internal unsafe static void FreeIfAllocated(NativeBlock41* self)
	{
		NativeBlock51* ptr = *(NativeBlock51**)self;
		if (ptr != null)
		{
			DeleteStorage(ptr, 3u);
		}
	}

	/// <summary>
	/// Segments are 24-byte records laid out one after another from the base pointer stored in
	/// self.
	/// </summary>
	internal unsafe static NativeBlock51* SegmentAt(NativeBlock41* self, int index)
	{
		return (NativeBlock51*)(*(byte**)self + index * 24L);
	}

	internal unsafe static void ReleaseHatchList(NativeBlock45* self)
	{
		FreeMemory(*(void**)self);
	}

	internal unsafe static TbDbHatch** HatchSlotAt(NativeBlock45* self, int index)
	{
		return *(TbDbHatch***)self + index;
	}

	/// <summary>
	/// Reinitializes the list through InitHatchList with argument 0 and returns self so the call
	/// can be chained.
	/// </summary>
	internal unsafe static NativeBlock45* ResetHatchList(NativeBlock45* self)
	{
		InitHatchList(self, 0);
		return self;
	}

	internal unsafe static TbGePoint2d* IdentityPoint2d(TbGePoint2d* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void CopyPoint2ds(TbGePoint2d* pDest, ulong nBufLen, TbGePoint2d* pSource, ulong nCount)
	{
		memcpy(pDest, pSource, nCount * 16L);
	}

	internal unsafe static TbGePoint2d* IdentityPoint2dPtr(TbGePoint2d* _Val)
	{
		return _Val;
	}

	internal unsafe static TbDbHatch** IdentityHatchPtr(TbDbHatch** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Hatch entries are pointers, 8 bytes each; memmove allows the two ranges to overlap.
	/// </summary>
	internal unsafe static void MoveHatches(TbDbHatch** pDest, ulong nBufLen, TbDbHatch** pSource, ulong nCount)
	{
		memmove(pDest, pSource, nCount * 8L);
	}

	internal unsafe static void CopyHatches(TbDbHatch** pDest, ulong nBufLen, TbDbHatch** pSource, ulong nCount)
	{
		memcpy(pDest, pSource, nCount * 8L);
	}

	internal unsafe static void MovePoint2ds(TbGePoint2d* pDest, ulong nBufLen, TbGePoint2d* pSource, ulong nCount)
	{
		memmove(pDest, pSource, nCount * 16L);
	}

	/// <summary>
	/// Wraps each Line in a GH_Line and sets the whole list on output pos. A null sequence sets a
	/// single null item instead, and an empty sequence sets an empty list.
	/// </summary>
	internal static void SetLinesOutput(IGH_DataAccess DA, int pos, IEnumerable<Line> pIEnumerable)
	{
		List<GH_Line> list = null;
		IEnumerator<Line> enumerator = null;
		if (pIEnumerable != null)
		{
			list = new List<GH_Line>();
			enumerator = pIEnumerable.GetEnumerator();
			// The finally block disposes the enumerator even if enumeration throws, as a foreach
			// loop would.
			try
			{
				while (enumerator.MoveNext())
				{
					Line current = enumerator.Current;
					list.Add(new GH_Line(current));
				}
			}
			finally
			{
				IEnumerator<Line> enumerator2 = enumerator;
				if (enumerator2 != null)
				{
					enumerator2.Dispose();
				}
			}
			DA.SetDataList(pos, list);
		}
		else
		{
			DA.SetData(pos, null);
		}
	}

	/// <summary>
	/// Maps a numeric type code string to an IFC entity name by exact string comparison: "16" gives
	/// "IfcWall" and "0" gives "IfcBeam". A code outside -3 to 45, or one written differently such
	/// as "016", is returned unchanged. A null argument throws on the first Equals call.
	/// </summary>
	internal static string IfcTypeName(string pIfcType)
	{
		string result;
		// Codes -3 and -2 map to fixed strings that are not entity names, and -1 maps to IfcProxy.
		if (pIfcType.Equals("-3"))
		{
			result = "";
		}
		else if (pIfcType.Equals("-2"))
		{
			result = "-";
		}
		else if (pIfcType.Equals("-1"))
		{
			result = "IfcProxy";
		}
		else if (pIfcType.Equals("0"))
		{
			result = "IfcBeam";
		}
		else if (pIfcType.Equals("1"))
		{
			result = "IfcColumn";
		}
		else if (pIfcType.Equals("2"))
		{
			result = "IfcCovering";
		}
		else if (pIfcType.Equals("3"))
		{
			result = "IfcCurtainWall";
		}
		else if (pIfcType.Equals("4"))
		{
			result = "IfcDoor";
		}
		else if (pIfcType.Equals("5"))
		{
			result = "IfcFooting";
		}
		else if (pIfcType.Equals("6"))
		{
			result = "IfcMember";
		}
		else if (pIfcType.Equals("7"))
		{
			result = "IfcPile";
		}
		else if (pIfcType.Equals("8"))
		{
			result = "IfcPlate";
		}
		else if (pIfcType.Equals("9"))
		{
			result = "IfcRailing";
		}
		else if (pIfcType.Equals("10"))
		{
			result = "IfcRamp";
		}
		else if (pIfcType.Equals("11"))
		{
			result = "IfcRampFlight";
		}
		else if (pIfcType.Equals("12"))
		{
			result = "IfcRoof";
		}
		else if (pIfcType.Equals("13"))
		{
			result = "IfcSlab";
		}
		else if (pIfcType.Equals("14"))
		{
			result = "IfcStair";
		}
		else if (pIfcType.Equals("15"))
		{
			result = "IfcStairFlight";
		}
		else if (pIfcType.Equals("16"))
		{
			result = "IfcWall";
		}
		else if (pIfcType.Equals("17"))
		{
			result = "IfcWindow";
		}
		else if (pIfcType.Equals("18"))
		{
			result = "IfcBuildingElementProxy";
		}
		else if (pIfcType.Equals("19"))
		{
			result = "IfcBuildingElementPart";
		}
		else if (pIfcType.Equals("20"))
		{
			result = "IfcReinforcingBar";
		}
		else if (pIfcType.Equals("21"))
		{
			result = "IfcReinforcingMesh";
		}
		else if (pIfcType.Equals("22"))
		{
			result = "IfcTendon";
		}
		else if (pIfcType.Equals("23"))
		{
			result = "IfcTendonAnchor";
		}
		else if (pIfcType.Equals("24"))
		{
			result = "IfcDistributionElement";
		}
		else if (pIfcType.Equals("25"))
		{
			result = "IfcDistributionControlElement";
		}
		else if (pIfcType.Equals("26"))
		{
			result = "IfcDistributionFlowElement";
		}
		else if (pIfcType.Equals("27"))
		{
			result = "IfcDistributionChamberElement";
		}
		else if (pIfcType.Equals("28"))
		{
			result = "IfcEnergyConversionDevice";
		}
		else if (pIfcType.Equals("29"))
		{
			result = "IfcFlowController";
		}
		else if (pIfcType.Equals("30"))
		{
			result = "IfcElectricDistributionPoint";
		}
		else if (pIfcType.Equals("31"))
		{
			result = "IfcFlowFitting";
		}
		else if (pIfcType.Equals("32"))
		{
			result = "IfcFlowMovingDevice";
		}
		else if (pIfcType.Equals("33"))
		{
			result = "IfcFlowSegment";
		}
		else if (pIfcType.Equals("34"))
		{
			result = "IfcFlowStorageDevice";
		}
		else if (pIfcType.Equals("35"))
		{
			result = "IfcFlowTerminal";
		}
		else if (pIfcType.Equals("36"))
		{
			result = "IfcFlowTreatmentDevice";
		}
		else if (pIfcType.Equals("37"))
		{
			result = "IfcElectricalElement";
		}
		else if (pIfcType.Equals("38"))
		{
			result = "IfcElementAssembly";
		}
		else if (pIfcType.Equals("39"))
		{
			result = "IfcDiscreteAccessory";
		}
		else if (pIfcType.Equals("40"))
		{
			result = "IfcFastener";
		}
		else if (pIfcType.Equals("41"))
		{
			result = "IfcMechanicalFastener";
		}
		else if (pIfcType.Equals("42"))
		{
			result = "IfcEquipmentElement";
		}
		else if (pIfcType.Equals("43"))
		{
			result = "IfcFurnishingElement";
		}
		else if (pIfcType.Equals("44"))
		{
			result = "IfcTransportElement";
		}
		else if (pIfcType.Equals("45"))
		{
			result = "IfcVirtualElement";
		}
		else
		{
			// Unknown codes pass through, so a caller that already holds a name gets it back
			// unchanged.
			result = pIfcType;
		}
		return result;
	}

	/// <summary>
	/// Attaches pName to the geometry through TB_Parameter.AppendToRhinoObject. It passes false for
	/// the flag argument, the fixed text "General", and the type id derived from GetParameterClass.
	/// </summary>
	internal unsafe static void AppendNamedGeometry(GeometryBase pGeometry, string pName)
	{
		string text = null;
		string userStrings = null;
		text = "General";
		userStrings = "";
		int typeId = Quavevia.Grasshopper.Types.TB_Parameter.TypeIdFromClass(GetParameterClass());
		Quavevia.Grasshopper.Types.TB_Parameter.AppendToRhinoObject(pGeometry, false, pName, text, typeId, userStrings);
	}

	/// <summary>
	/// Queries the entity for the extension registered under ReflectionPEClass and reinterprets the
	/// result as a reflection extension.
	/// </summary>
	internal unsafe static TbRfReflectionPE* GetReflectionPE(TbDbEntity* pObject)
	{
		return (TbRfReflectionPE*)QueryExtension((TbRxObject*)pObject, ReflectionPEClass());
	}

	/// <summary>
	/// True when FindIndex, searching from start, returns any index other than -1.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasValueAt(NativeBlock43* self, TbDbDatabase** value, int start)
	{
		int num;
		if (FindIndex(self, value, start) != -1)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	/// <summary>
	/// The object id is one 64-bit value at the start of the record; WriteObjectIdValue stores it
	/// back and returns self.
	/// </summary>
	internal unsafe static ulong ReadObjectIdValue(TbDbObjectId* self)
	{
		return *(ulong*)self;
	}

	internal unsafe static TbDbObjectId* WriteObjectIdValue(TbDbObjectId* self, ulong oldId)
	{
		*(long*)self = (long)oldId;
		return self;
	}

	/// <summary>
	/// Release calls pass downward: each wrapper reinterprets self as its next base record and
	/// forwards the call until a base releaser is reached.
	/// </summary>
	internal unsafe static void ReleaseParamImpl(GhRxImpParam* self)
	{
		ReleaseParamBase((NativeHandle71*)self);
	}

	internal unsafe static void ReleaseParamBase(NativeHandle71* self)
	{
		ReleaseObjectBase((NativeHandle54*)self);
	}

	internal unsafe static void ReleaseIntParam(NativeBlock17* self)
	{
		ReleaseIntParamBase((NativeHandle63*)self);
	}

	internal unsafe static void ReleaseIntParamBase(NativeHandle63* self)
	{
		ReleaseComponentBase((NativeHandle35*)self);
	}

	internal unsafe static void ReleaseListParam(NativeBlock29* self)
	{
		ReleaseListParamBase((NativeBlock01*)self);
	}

	internal unsafe static void ReleaseListParamBase(NativeBlock01* self)
	{
		ReleaseButtonBase((NativeHandle57*)self);
	}

	/// <summary>
	/// Recovers the Grasshopper slider bound to this native record. The cast throws
	/// InvalidCastException if the bound parameter is not a GH_NumberSlider.
	/// </summary>
	internal unsafe static GH_NumberSlider GetNumberSlider(GhRxImpNumberSlider* self)
	{
		return (GH_NumberSlider)GetParam((NativeHandle79*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNumberSliderSupported(GhRxImpNumberSlider* self)
	{
		return true;
	}

	/// <summary>
	/// Slider values are decimal, and converting to double can round digits beyond double
	/// precision. The method reports eOk whenever no exception is thrown.
	/// </summary>
	internal unsafe static Tibo.ErrorStatus GetSliderValue(GhRxImpNumberSlider* self, double* value)
	{
		decimal value2 = GetNumberSlider(self).Slider.Value;
		*value = (double)value2;
		return Tibo.ErrorStatus.eOk;
	}

	/// <summary>
	/// new decimal(double) throws OverflowException for NaN, infinities or magnitudes beyond the
	/// decimal range, so such values never reach the slider.
	/// </summary>
	internal unsafe static Tibo.ErrorStatus SetSliderValue(GhRxImpNumberSlider* self, double value)
	{
		GH_NumberSlider gH_NumberSlider = GetNumberSlider(self);
		decimal value2 = new decimal(value);
		gH_NumberSlider.SetSliderValue(value2);
		return Tibo.ErrorStatus.eOk;
	}

	/// <summary>
	/// Writes both ends of the slider's Minimum to Maximum range before returning eOk.
	/// </summary>
	internal unsafe static Tibo.ErrorStatus GetSliderRange(GhRxImpNumberSlider* self, double* minValue, double* maxValue)
	{
		GH_SliderBase gH_SliderBase = null;
		gH_SliderBase = GetNumberSlider(self).Slider;
		decimal minimum = gH_SliderBase.Minimum;
		*minValue = (double)minimum;
		decimal maximum = gH_SliderBase.Maximum;
		*maxValue = (double)maximum;
		return Tibo.ErrorStatus.eOk;
	}

	/// <summary>
	/// False for a null, empty or whitespace-only implied nick name; true otherwise.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasSliderNickName(GhRxImpNumberSlider* self)
	{
		bool result;
		if (string.IsNullOrWhiteSpace(GetNumberSlider(self).ImpliedNickName))
		{
			result = false;
		}
		else
		{
			result = true;
		}
		return result;
	}

	internal unsafe static void ReleaseSliderImpl(GhRxImpNumberSlider* self)
	{
		ReleaseSliderBase((NativeHandle79*)self);
	}

	internal unsafe static void ReleaseSliderBase(NativeHandle79* self)
	{
		ReleaseControlBase((NativeHandle52*)self);
	}

	/// <summary>
	/// Follows the number slider pattern, except that the knob value is read directly from
	/// GH_DialKnob rather than through a Slider property.
	/// </summary>
	internal unsafe static GH_DialKnob GetDialKnob(GhRxImpDialKnob* self)
	{
		return (GH_DialKnob)GetParamForNumberRef((NativeHandle76*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsDialKnobSupported(GhRxImpDialKnob* self)
	{
		return true;
	}

	internal unsafe static Tibo.ErrorStatus GetDialKnobValue(GhRxImpDialKnob* self, double* value)
	{
		decimal value2 = GetDialKnob(self).Value;
		*value = (double)value2;
		return Tibo.ErrorStatus.eOk;
	}

	internal unsafe static Tibo.ErrorStatus SetDialKnobValue(GhRxImpDialKnob* self, double value)
	{
		GH_DialKnob gH_DialKnob = GetDialKnob(self);
		decimal num = new decimal(value);
		gH_DialKnob.Value = num;
		return Tibo.ErrorStatus.eOk;
	}

	/// <summary>
	/// A knob has a range only when Limit is set, and then both outputs are filled and eOk is
	/// returned. Otherwise eNotApplicable is returned and minValue and maxValue are left untouched,
	/// so callers must check the status before reading them.
	/// </summary>
	internal unsafe static Tibo.ErrorStatus GetDialKnobRange(GhRxImpDialKnob* self, double* minValue, double* maxValue)
	{
		Tibo.ErrorStatus result;
		if (GetDialKnob(self).Limit)
		{
			decimal minimum = GetDialKnob(self).Minimum;
			*minValue = (double)minimum;
			decimal maximum = GetDialKnob(self).Maximum;
			*maxValue = (double)maximum;
			result = Tibo.ErrorStatus.eOk;
		}
		else
		{
			result = Tibo.ErrorStatus.eNotApplicable;
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SupportsDialKnobRange(GhRxImpDialKnob* self)
	{
		return true;
	}

	internal unsafe static void ReleaseDialKnobImpl(GhRxImpDialKnob* self)
	{
		ReleaseDialKnobBase((NativeHandle76*)self);
	}

	internal unsafe static void ReleaseDialKnobBase(NativeHandle76* self)
	{
		ReleaseSliderCore((NativeHandle41*)self);
	}

	internal unsafe static GH_BooleanToggle GetBooleanToggle(GhRxImpBooleanToggle* self)
	{
		return (GH_BooleanToggle)GetParamForBoolean((NativeHandle64*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsBooleanToggleSupported(GhRxImpBooleanToggle* self)
	{
		return true;
	}

	/// <summary>
	/// Copies the toggle state straight into the caller's bool.
	/// </summary>
	internal unsafe static Tibo.ErrorStatus GetToggleValue(GhRxImpBooleanToggle* self, bool* value)
	{
		*value = GetBooleanToggle(self).Value;
		return Tibo.ErrorStatus.eOk;
	}

	internal unsafe static Tibo.ErrorStatus SetToggleValue(GhRxImpBooleanToggle* self, [MarshalAs(UnmanagedType.U1)] bool value)
	{
		GetBooleanToggle(self).Value = value;
		return Tibo.ErrorStatus.eOk;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SupportsToggle(GhRxImpBooleanToggle* self)
	{
		return true;
	}

	internal unsafe static void ReleaseToggleImpl(GhRxImpBooleanToggle* self)
	{
		ReleaseToggleBase((NativeHandle64*)self);
	}

	internal unsafe static void ReleaseToggleBase(NativeHandle64* self)
	{
		ReleaseToggleCore((NativeHandle36*)self);
	}

	internal unsafe static GH_DigitScroller GetDigitScroller(GhRxImpDigitScroller* self)
	{
		return (GH_DigitScroller)GetParamForNumber((NativeHandle77*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsDigitScrollerSupported(GhRxImpDigitScroller* self)
	{
		return true;
	}

	/// <summary>
	/// The scroller's value lives on its Scroller object, not on the parameter itself.
	/// </summary>
	internal unsafe static Tibo.ErrorStatus GetDigitScrollerValue(GhRxImpDigitScroller* self, double* value)
	{
		decimal value2 = GetDigitScroller(self).Scroller.Value;
		*value = (double)value2;
		return Tibo.ErrorStatus.eOk;
	}

	/// <summary>
	/// Uses the same conversion as the slider setter, so decimal construction throws for values
	/// outside the decimal range.
	/// </summary>
	internal unsafe static Tibo.ErrorStatus SetDigitScrollerValue(GhRxImpDigitScroller* self, double value)
	{
		GH_DigitScrollerBase scroller = GetDigitScroller(self).Scroller;
		decimal num = new decimal(value);
		scroller.Value = num;
		return Tibo.ErrorStatus.eOk;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SupportsDigitScroller(GhRxImpDigitScroller* self)
	{
		return true;
	}

	internal unsafe static void ReleaseDigitScrollerImpl(GhRxImpDigitScroller* self)
	{
		ReleaseDigitScrollerBase((NativeHandle77*)self);
	}

	internal unsafe static void ReleaseDigitScrollerBase(NativeHandle77* self)
	{
		ReleaseScrollerCore((NativeHandle42*)self);
	}

	internal unsafe static GH_ValueList GetValueList(GhRxImpValueList* self)
	{
		return (GH_ValueList)GetParamForGeneric((NativeHandle72*)self);
	}

	internal unsafe static TbRxClass* GetValueListClass(GhRxImpValueList* self)
	{
		return ValueListClass();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsValueListSupported(GhRxImpValueList* self)
	{
		return true;
	}

	/// <summary>
	/// Finds the position of the first selected item by comparing its name with every list item.
	/// The output starts at 0 and is overwritten on each match, so the last matching position wins.
	/// For items A, B, A with A selected, the loop sets 0, then 2, and returns 2. With no selection
	/// the result stays 0.
	/// </summary>
	internal unsafe static Tibo.ErrorStatus GetValueListIndex(GhRxImpValueList* self, int* value)
	{
		List<GH_ValueListItem> listItems = GetValueList(self).ListItems;
		List<GH_ValueListItem> selectedItems = GetValueList(self).SelectedItems;
		*value = 0;
		string name;
		if (selectedItems != null && selectedItems.Count > 0)
		{
			for (int i = 0; i < listItems.Count; i++)
			{
				string name2 = listItems[i].Name;
				name = selectedItems[0].Name;
				if (name2.Equals(name))
				{
					*value = i;
				}
			}
		}
		return Tibo.ErrorStatus.eOk;
	}

	internal unsafe static Tibo.ErrorStatus SetValueListIndex(GhRxImpValueList* self, int value)
	{
		// Selection is by position, and any bounds handling is left to SelectItem.
		GetValueList(self).SelectItem(value);
		return Tibo.ErrorStatus.eOk;
	}

	/// <summary>
	/// The index range is 0 to Count - 1, so an empty list reports 0 to -1.
	/// </summary>
	internal unsafe static Tibo.ErrorStatus GetValueListRange(GhRxImpValueList* self, int* minValue, int* maxValue)
	{
		List<GH_ValueListItem> listItems = GetValueList(self).ListItems;
		*minValue = 0;
		*maxValue = listItems.Count - 1;
		return Tibo.ErrorStatus.eOk;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SupportsValueList(GhRxImpValueList* self)
	{
		return true;
	}

	internal unsafe static void ReleaseValueListImpl(GhRxImpValueList* self)
	{
		ReleaseValueListBase((NativeHandle72*)self);
	}

	internal unsafe static void ReleaseValueListBase(NativeHandle72* self)
	{
		ReleaseValueListCore((NativeHandle61*)self);
	}

	internal unsafe static GH_MultiDimensionalSlider GetMultiDimSlider(GhRxImpMultiDimensionalSlider* self)
	{
		return (GH_MultiDimensionalSlider)GetParamForPoint((NativeHandle81*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsMultiDimSliderSupported(GhRxImpMultiDimensionalSlider* self)
	{
		return true;
	}

	/// <summary>
	/// Copies the slider point's X, Y and Z into the native point through SetPoint3d.
	/// </summary>
	internal unsafe static Tibo.ErrorStatus GetMultiDimSliderValue(GhRxImpMultiDimensionalSlider* self, TbGePoint3d* value)
	{
		Point3d value2 = GetMultiDimSlider(self).Value;
		double z = value2.Z;
		double y = value2.Y;
		double x = value2.X;
		SetPoint3d(value, x, y, z);
		return Tibo.ErrorStatus.eOk;
	}

	/// <summary>
	/// Builds the corner points axis by axis: the min point takes each interval's Min and the max
	/// point takes each Max. For example, X 0..10, Y -5..5 and Z 2..3 give (0, -5, 2) and (10, 5,
	/// 3).
	/// </summary>
	internal unsafe static Tibo.ErrorStatus GetMultiDimSliderRange(GhRxImpMultiDimensionalSlider* self, TbGePoint3d* minValue, TbGePoint3d* maxValue)
	{
		GH_MultiDimensionalSlider gH_MultiDimensionalSlider = null;
		gH_MultiDimensionalSlider = GetMultiDimSlider(self);
		Interval xInterval = gH_MultiDimensionalSlider.XInterval;
		Interval yInterval = gH_MultiDimensionalSlider.YInterval;
		Interval zInterval = gH_MultiDimensionalSlider.ZInterval;
		double minZ = zInterval.Min;
		double minY = yInterval.Min;
		double minX = xInterval.Min;
		SetPoint3d(minValue, minX, minY, minZ);
		double maxZ = zInterval.Max;
		double maxY = yInterval.Max;
		double maxX = xInterval.Max;
		SetPoint3d(maxValue, maxX, maxY, maxZ);
		return Tibo.ErrorStatus.eOk;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SupportsMultiDimSlider(GhRxImpMultiDimensionalSlider* self)
	{
		return true;
	}

	internal unsafe static void ReleaseMultiDimSliderImpl(GhRxImpMultiDimensionalSlider* self)
	{
		ReleaseMultiDimSliderBase((NativeHandle81*)self);
	}

	internal unsafe static void ReleaseMultiDimSliderBase(NativeHandle81* self)
	{
		ReleaseMultiDimSliderCore((NativeHandle50*)self);
	}

	internal unsafe static void ReleaseItemImpl(NativeBlock27* self)
	{
		ReleaseItemBase((NativeHandle80*)self);
	}

	internal unsafe static void ReleaseItemBase(NativeHandle80* self)
	{
		ReleaseScrollableBase((NativeHandle55*)self);
	}

	internal unsafe static void ReleaseProxyImpl(NativeHandle70* self)
	{
		ReleaseComponentCore((NativeHandle44*)self);
	}

	/// <summary>
	/// Number sliders and digit scrollers report their ImpliedNickName, and every other object
	/// reports NickName. A null pObject passes both as-casts and then throws when NickName is read.
	/// </summary>
	internal static string tbghGetNickName(IGH_InstanceDescription pObject)
	{
		string result;
		GH_NumberSlider gH_NumberSlider = null;
		GH_DigitScroller gH_DigitScroller = null;
		gH_NumberSlider = pObject as GH_NumberSlider;
		if (gH_NumberSlider != null)
		{
			result = gH_NumberSlider.ImpliedNickName;
		}
		else
		{
			gH_DigitScroller = pObject as GH_DigitScroller;
			if (gH_DigitScroller != null)
			{
				result = gH_DigitScroller.ImpliedNickName;
			}
			else
			{
				result = pObject.NickName;
			}
		}
		return result;
	}

	/// <summary>
	/// Forwards to NoOpObject with the record viewed as its base object.
	/// </summary>
	internal unsafe static void ReleaseDefinition(GhRxDefinition* self)
	{
		NoOpObject((TbRxObject*)self);
	}

	internal unsafe static void ReleaseContainer(std.NativeBlock58* self)
	{
		ReleaseContainerCore((std.NativeBlock62*)self);
	}

	internal unsafe static void ReleasePairContainer(std.NativeBlock39* self)
	{
		ClearNativeEntries((std.qd*)self);
	}

	internal unsafe static void ReleaseSetNode(std.NativeBlock37* self)
	{
		ReleaseTreeRef((std.NativeTreeRef*)self);
	}

	internal unsafe static void ReleaseMapNode(std.NativeBlock54* self)
	{
		ReleaseRzNode((std.NativeBlock65*)self);
	}

	internal unsafe static void ReleaseTreeNode(std.NativeBlock53* self)
	{
		ReleaseRxNode((std.NativeBlock64*)self);
	}

	/// <summary>
	/// True when the definition record resolves to a non-null definition object.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasDefinitionImpl(GhDbImpDefinition* self)
	{
		int num;
		if (GetDefinitionObject((GhRxImpDefinition*)self) != null)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	internal unsafe static void ReleaseXObject(TbDbXObject* self)
	{
		NoOpObject((TbRxObject*)self);
	}

	/// <summary>
	/// Returns the pointer to the lesser value, or _Left on a tie. If either value is NaN the
	/// comparison is false, so _Left is returned.
	/// </summary>
	internal unsafe static double* MinDoublePtr(double* _Left, double* _Right)
	{
		double* result;
		if (*_Right < *_Left)
		{
			result = _Right;
		}
		else
		{
			result = _Left;
		}
		return result;
	}

	/// <summary>
	/// Returns the pointer to the greater value; on a tie or a NaN comparison _Left is returned.
	/// </summary>
	internal unsafe static double* MaxDoublePtr(double* _Left, double* _Right)
	{
		double* result;
		if (*_Left < *_Right)
		{
			result = _Right;
		}
		else
		{
			result = _Left;
		}
		return result;
	}

	/// <summary>
	/// Views both containers through AsRdPointer and reports true exactly when IsSameIterator says
	/// they differ.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool NotEqualContainers(std.NativeBlock52* _Left, std.NativeBlock52* _Right)
	{
		std.NativeBlock61* ptr = AsRdPointer(_Left);
		bool result;
		std.NativeBlock61* ptr2 = AsRdPointer(_Right);
		int num;
		if (!IsSameIterator((std.NativeIterator*)ptr, (std.NativeIterator*)ptr2))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		result = num != 0;
		return result;
	}

	internal unsafe static TbDbObjectId* GetPairObjectId(std.NativeBlock41* _Pr)
	{
		return IdentityObjectId((TbDbObjectId*)_Pr);
	}

	/// <summary>
	/// Reads the object id at the start of the pair in place, without a copy.
	/// </summary>
	internal unsafe static TbDbObjectId* ReinterpretObjectId(std.NativeBlock40* _Pr)
	{
		return (TbDbObjectId*)_Pr;
	}

	/// <summary>
	/// Lets InitIterator fill self from the container, then returns self.
	/// </summary>
	internal unsafe static std.NativeIterator* AssignIntoContainer(std.NativeIterator* self, std.NativeBlock58* _Cont)
	{
		InitIterator((std.NativeBlock62*)_Cont, self);
		return self;
	}

	internal unsafe static TbDbObjectId* ReadFirstObjectId(NativeBlock46* self)
	{
		return *(TbDbObjectId**)self;
	}

	internal unsafe static void ReleaseParamArray(NativeBlock39* self)
	{
		FreeMemory(*(void**)self);
	}

	/// <summary>
	/// The slot index counts pointers, 8 bytes each, from the stored array base. FirstParamSlot and
	/// GetParamBase both return that base, which is the slot for index 0.
	/// </summary>
	internal unsafe static GhRxParam** ParamSlotAt(NativeBlock39* self, int index)
	{
		return *(GhRxParam***)self + index;
	}

	internal unsafe static GhRxParam** FirstParamSlot(NativeBlock39* self)
	{
		return *(GhRxParam***)self;
	}

	internal unsafe static GhRxParam** GetParamBase(NativeBlock39* self)
	{
		return *(GhRxParam***)self;
	}

	internal unsafe static void ReleaseSdBuffer(NativeBlock36* self)
	{
		FreeMemory(*(void**)self);
	}

	/// <summary>
	/// Rebuilds the GCHandle from the pointer-sized value at self and returns its target as a byte
	/// array. The cast throws if the target is some other type, and a null target comes back as
	/// null. ReadPinnedBytes does the same.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static byte[] GetPinnedBytes(PinnedBytesHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (byte[])gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static byte[] ReadPinnedBytes(PinnedBytesHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (byte[])gCHandle.Target;
	}

	/// <summary>
	/// Replaces the handle's target in place, so every later read sees t. The handle must first
	/// have been allocated with AllocPinnedHandle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static PinnedBytesHandle* SetPinnedBytes(PinnedBytesHandle* self, byte[] t)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = t;
		return self;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot, so the record no longer refers to the freed handle.
	/// Call it once, after the last read or set.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreePinnedHandle(PinnedBytesHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	/// <summary>
	/// Starts the handle with a null target; SetPinnedBytes supplies the array later.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static PinnedBytesHandle* AllocPinnedHandle(PinnedBytesHandle* self)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(void**)self = intPtr.ToPointer();
		return self;
	}

	/// <summary>
	/// Returns the address 32 bytes past the node pointer stored in self, and the caller reads the
	/// entry's object id there.
	/// </summary>
	internal unsafe static TbDbObjectId* GetEntryObjectId(std.NativeBlock14* self)
	{
		return (TbDbObjectId*)(*(byte**)self + 32L);
	}

	internal unsafe static void ReleaseRxNode(std.NativeBlock64* self)
	{
		// Fetches the allocator first, then uses it to free the nodes reachable from the head.
		std.NativeBlock21* get = GetRxAllocator(self);
		FreeRxNodes(get, GetRxHead(self));
	}

	internal unsafe static std.NativeBlock66* GetSgSlot(std.NativeBlock15* self)
	{
		return (std.NativeBlock66*)(*(byte**)self + 32L);
	}

	internal unsafe static void ReleaseRzNode(std.NativeBlock65* self)
	{
		std.NativeBlock22* get = GetRzAllocator(self);
		FreeRzNodes(get, GetRzHead(self));
	}

	/// <summary>
	/// Releases through the base record and returns self.
	/// </summary>
	internal unsafe static std.NativeBlock19* ReleaseSiNode(std.NativeBlock19* self)
	{
		ReleaseSjNode((std.NativeBlock16*)self);
		return self;
	}
}
