/*
 * Keeps a set of shared string slots, each reached through its own parameterless accessor such as
 * sgs() or sgt(), and adds two helpers. Each getter reads the slot's 64-bit value as the address
 * of a byte string and returns it, or null if the value is zero. Each setter stores its string
 * only while the slot reads zero, so the first string stored wins and later calls change nothing.
 * The typed pointer e passed to every getter and setter is never read; setters return it as given.
 * BuildCurvesFromGeometry turns Grasshopper geometry into Rhino curves, and PlacementNew hands
 * back the address it is given.
 */
using co;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using System.Collections.Generic;

internal partial class Module1
{
	/// <summary>
	/// Stores pDefaultString in the slot from sgs() only if that slot reads zero. Worked case: the
	/// slot reads 0, ClearStringBuffer(1462, slot) runs, the slot still reads 0, so the string is
	/// stored; a second call with another string finds a nonzero value and leaves it alone. The
	/// slot is reached through sgs(), not through e, and e is returned unchanged.
	/// </summary>
	internal static unsafe DefaultSlotAdb* SetDefaultString1462(DefaultSlotAdb* e, sbyte* pDefaultString)
	{
		// The accessor is called once, and the same DefaultSlot pointer is used for every later
		// step, so the check, the call and the store all act on one slot.
		DefaultSlot* ptr = sgs();
		// The 8 bytes at the slot address are read as one long, and zero counts as empty; any
		// nonzero value, whatever string it points to, skips the whole body.
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			// ClearStringBuffer receives the number from this method's name and the slot address,
			// and it runs only on the empty path.
			ClearStringBuffer(1462, GetStringSlot(ptr));
			// The slot is read again after ClearStringBuffer returns, because that call has the
			// slot's address; if the slot is nonzero now, the value it holds is kept and
			// pDefaultString is dropped.
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				// SetStringValue gets the DefaultSlot pointer itself, not the address from
				// GetStringSlot. The caller's pointer is passed on as given, and this method makes
				// no copy of its own.
				SetStringValue(ptr, pDefaultString);
			}
		}
		// Returned whether or not anything was stored, so the result tells the caller nothing
		// about success.
		return e;
	}

	/// <summary>
	/// Returns the address held in the sgt() slot. This is null until SetDefaultString1461 or other
	/// code writes a nonzero value there. Nothing is allocated or copied.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1461(adc* e)
	{
		// Three steps: GetStringSlot gives the slot address, that address is read as a long, and
		// the long is turned back into a byte pointer.
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sgt()));
		return result;
	}

	/// <summary>
	/// Set-once store on the same sgt() slot that GetDefaultString1461 reads; ClearStringBuffer
	/// gets 1461.
	/// </summary>
	internal static unsafe adc* SetDefaultString1461(adc* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sgt();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1461, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the sgu() slot; the result is null while that slot holds zero.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1460(ade* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sgu()));
		return result;
	}

	/// <summary>
	/// Fills the sgu() slot only when it is empty; ClearStringBuffer is called with 1460 first.
	/// </summary>
	internal static unsafe ade* SetDefaultString1460(ade* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sgu();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1460, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Returns the pointer kept in the shm() slot, shared with SetDefaultString1211.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1211(adh* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(shm()));
		return result;
	}

	/// <summary>
	/// Writes the shm() slot once; after the first string is stored, later defaults are ignored.
	/// </summary>
	internal static unsafe adh* SetDefaultString1211(adh* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = shm();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1211, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the shn() slot without changing it; e is not read.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1111(adi* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(shn()));
		return result;
	}

	/// <summary>
	/// Set-once store on shn(), with 1111 passed to ClearStringBuffer.
	/// </summary>
	internal static unsafe adi* SetDefaultString1111(adi* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = shn();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1111, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Gives null until the sho() slot becomes nonzero.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1110(adj* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sho()));
		return result;
	}

	/// <summary>
	/// Leaves a nonzero sho() slot untouched; otherwise calls ClearStringBuffer(1110, slot) and
	/// stores the string only if the slot is still zero.
	/// </summary>
	internal static unsafe adj* SetDefaultString1110(adj* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sho();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1110, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the shp() slot, which SetDefaultString1000 fills.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1000(adk* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(shp()));
		return result;
	}

	/// <summary>
	/// Set-once store on shp(); ClearStringBuffer gets 1000.
	/// </summary>
	internal static unsafe adk* SetDefaultString1000(adk* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = shp();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1000, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Returns the shq() slot's address value, or null when it reads zero.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1018(adl* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(shq()));
		return result;
	}

	/// <summary>
	/// Stores into shq() only while empty; the number passed on is 1018.
	/// </summary>
	internal static unsafe adl* SetDefaultString1018(adl* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = shq();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1018, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the shr() slot paired with SetDefaultString1017.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1017(adm* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(shr()));
		return result;
	}

	/// <summary>
	/// Set-once store on shr(), with 1017 passed to ClearStringBuffer.
	/// </summary>
	internal static unsafe adm* SetDefaultString1017(adm* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = shr();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1017, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Null until the shs() slot has been given a nonzero value.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1016(adn* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(shs()));
		return result;
	}

	/// <summary>
	/// Writes the shs() slot at most once per empty state; 1016 goes to ClearStringBuffer.
	/// </summary>
	internal static unsafe adn* SetDefaultString1016(adn* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = shs();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1016, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the sio() slot filled by SetDefaultString1203.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1203(ado* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sio()));
		return result;
	}

	/// <summary>
	/// Set-once store on sio(); ClearStringBuffer receives 1203.
	/// </summary>
	internal static unsafe ado* SetDefaultString1203(ado* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sio();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1203, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Returns the sip() slot's pointer without checking it for zero, so callers must handle null.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1202(adp* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sip()));
		return result;
	}

	/// <summary>
	/// Stores into sip() only when empty; 1202 is passed to ClearStringBuffer.
	/// </summary>
	internal static unsafe adp* SetDefaultString1202(adp* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sip();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1202, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the siq() slot; a null result means nothing is stored there yet.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1201(adq* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(siq()));
		return result;
	}

	/// <summary>
	/// Set-once store on siq(), with 1201 passed on.
	/// </summary>
	internal static unsafe adq* SetDefaultString1201(adq* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = siq();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1201, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the sir() slot used by SetDefaultString1102.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1102(adr* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sir()));
		return result;
	}

	/// <summary>
	/// Fills sir() once; if ClearStringBuffer(1102, slot) leaves a nonzero value, that value is
	/// kept.
	/// </summary>
	internal static unsafe adr* SetDefaultString1102(adr* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sir();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1102, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Returns the sis() slot's pointer, or null if it is empty.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1009(ads* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sis()));
		return result;
	}

	/// <summary>
	/// Set-once store on sis(); ClearStringBuffer gets 1009.
	/// </summary>
	internal static unsafe ads* SetDefaultString1009(ads* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sis();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1009, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the sit() slot shared with SetDefaultString1008.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1008(adt* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sit()));
		return result;
	}

	/// <summary>
	/// Stores into sit() only while it reads zero; 1008 is passed on.
	/// </summary>
	internal static unsafe adt* SetDefaultString1008(adt* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sit();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1008, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Null until the siu() slot holds a nonzero value.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1007(adu* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(siu()));
		return result;
	}

	/// <summary>
	/// Set-once store on siu(), with ClearStringBuffer called with 1007.
	/// </summary>
	internal static unsafe adu* SetDefaultString1007(adu* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = siu();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1007, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Collects curves in input order and gathers every point, wherever it appears in the list,
	/// into one polyline appended last. Example: [curve A, point p1, a mesh, point p2, curve B]
	/// gives [A, B, polyline p1 to p2], and the mesh is skipped. An empty list gives an empty
	/// result, and a null list throws when the loop starts.
	/// </summary>
	internal static List<Curve> BuildCurvesFromGeometry(List<IGH_GeometricGoo> pGeometryList)
	{
		List<Curve> curves = new List<Curve>();
		// Points are buffered here instead of being added as they come, so all of them form a
		// single polyline in the order they were met.
		List<Point3d> points = new List<Point3d>();
		GH_Curve ghCurve = default(GH_Curve);
		GH_Point ghPoint = default(GH_Point);
		PolylineCurve pPolylineCurve = default(PolylineCurve);
		List<Curve> result = default(List<Curve>);
		Point3d item = default(Point3d);
		foreach (IGH_GeometricGoo pIGH_GeometricGoo in pGeometryList)
		{
			// A null item fails both 'as' casts and is skipped like any other type.
			ghCurve = pIGH_GeometricGoo as GH_Curve;
			if (ghCurve != null)
			{
				curves.Add(ghCurve.Value);
				// Curves are added at once, so they keep their relative order ahead of the
				// polyline.
				continue;
			}
			ghPoint = pIGH_GeometricGoo as GH_Point;
			// Items that are neither curves nor points are dropped without error.
			if (ghPoint == null)
			{
				continue;
			}
			item = ghPoint.Value;
			points.Add(item);
		}
		// The polyline is built only when at least one point was found, so a list holding only
		// curves produces no extra curve.
		if (points.Count > 0)
		{
			pPolylineCurve = new PolylineCurve(points);
			curves.Add(pPolylineCurve);
		}
		result = curves;
		return result;
	}

	/// <summary>
	/// Reads the sjp() slot paired with SetDefaultString1006.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1006(adv* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sjp()));
		return result;
	}

	/// <summary>
	/// Set-once store on sjp(); ClearStringBuffer gets 1006.
	/// </summary>
	internal static unsafe adv* SetDefaultString1006(adv* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sjp();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1006, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Returns the sjq() slot pointer, or null when it is empty.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1200(adw* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sjq()));
		return result;
	}

	/// <summary>
	/// Fills sjq() only while it reads zero; 1200 goes to ClearStringBuffer.
	/// </summary>
	internal static unsafe adw* SetDefaultString1200(adw* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sjq();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1200, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the sjr() slot filled by SetDefaultString1101.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1101(adx* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sjr()));
		return result;
	}

	/// <summary>
	/// Set-once store on sjr(), with 1101 passed on.
	/// </summary>
	internal static unsafe adx* SetDefaultString1101(adx* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sjr();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1101, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Null until the sjs() slot is nonzero.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1100(ady* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sjs()));
		return result;
	}

	/// <summary>
	/// Stores into sjs() at most once; ClearStringBuffer gets 1100.
	/// </summary>
	internal static unsafe ady* SetDefaultString1100(ady* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sjs();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1100, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the sjt() slot shared with SetDefaultString1005.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1005(adz* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sjt()));
		return result;
	}

	/// <summary>
	/// Set-once store on sjt(); 1005 is passed to ClearStringBuffer.
	/// </summary>
	internal static unsafe adz* SetDefaultString1005(adz* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sjt();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1005, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Returns the sju() slot pointer without any check.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1001(aea* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sju()));
		return result;
	}

	/// <summary>
	/// Fills sju() only when empty, calling ClearStringBuffer(1001, slot) first.
	/// </summary>
	internal static unsafe aea* SetDefaultString1001(aea* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sju();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1001, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the skp() slot paired with SetDefaultString1212.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1212(aeb* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(skp()));
		return result;
	}

	/// <summary>
	/// Set-once store on skp(); ClearStringBuffer gets 1212.
	/// </summary>
	internal static unsafe aeb* SetDefaultString1212(aeb* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = skp();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1212, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Null until the skq() slot holds a value.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1114(aec* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(skq()));
		return result;
	}

	/// <summary>
	/// Stores into skq() only while it reads zero; 1114 is passed on.
	/// </summary>
	internal static unsafe aec* SetDefaultString1114(aec* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = skq();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1114, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the skr() slot used by SetDefaultString1113.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1113(aed* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(skr()));
		return result;
	}

	/// <summary>
	/// Set-once store on skr(), with 1113 given to ClearStringBuffer.
	/// </summary>
	internal static unsafe aed* SetDefaultString1113(aed* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = skr();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1113, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Returns the sks() slot pointer, or null.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1112(aee* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sks()));
		return result;
	}

	/// <summary>
	/// Fills sks() once; 1112 is passed to ClearStringBuffer.
	/// </summary>
	internal static unsafe aee* SetDefaultString1112(aee* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sks();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1112, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the skt() slot shared with SetDefaultString1021.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1021(aef* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(skt()));
		return result;
	}

	/// <summary>
	/// Set-once store on skt(); ClearStringBuffer gets 1021.
	/// </summary>
	internal static unsafe aef* SetDefaultString1021(aef* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = skt();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1021, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Null until the sku() slot is filled.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1020(aeg* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sku()));
		return result;
	}

	/// <summary>
	/// Stores into sku() only while empty; the number passed on is 1020.
	/// </summary>
	internal static unsafe aeg* SetDefaultString1020(aeg* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sku();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1020, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the skv() slot filled by SetDefaultString1019.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1019(aeh* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(skv()));
		return result;
	}

	/// <summary>
	/// Set-once store on skv(), with 1019 passed on.
	/// </summary>
	internal static unsafe aeh* SetDefaultString1019(aeh* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = skv();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1019, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Returns the slp() slot pointer, or null if it is empty.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1213(aei* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(slp()));
		return result;
	}

	/// <summary>
	/// Fills slp() only when it reads zero; ClearStringBuffer gets 1213.
	/// </summary>
	internal static unsafe aei* SetDefaultString1213(aei* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = slp();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1213, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the slq() slot paired with SetDefaultString1116.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1116(aej* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(slq()));
		return result;
	}

	/// <summary>
	/// Set-once store on slq(); 1116 goes to ClearStringBuffer.
	/// </summary>
	internal static unsafe aej* SetDefaultString1116(aej* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = slq();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1116, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Null until the slr() slot holds a nonzero value.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1115(aek* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(slr()));
		return result;
	}

	/// <summary>
	/// Stores into slr() at most once; ClearStringBuffer receives 1115.
	/// </summary>
	internal static unsafe aek* SetDefaultString1115(aek* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = slr();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1115, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the sls() slot shared with SetDefaultString1024.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1024(ael* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sls()));
		return result;
	}

	/// <summary>
	/// Set-once store on sls(), with 1024 passed on.
	/// </summary>
	internal static unsafe ael* SetDefaultString1024(ael* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sls();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1024, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Returns the slt() slot pointer unchecked.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1023(aem* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(slt()));
		return result;
	}

	/// <summary>
	/// Fills slt() only while empty; 1023 is given to ClearStringBuffer.
	/// </summary>
	internal static unsafe aem* SetDefaultString1023(aem* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = slt();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1023, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the slu() slot used by SetDefaultString1022.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1022(aen* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(slu()));
		return result;
	}

	/// <summary>
	/// Set-once store on slu(); ClearStringBuffer gets 1022.
	/// </summary>
	internal static unsafe aen* SetDefaultString1022(aen* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = slu();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1022, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Null until the smn() slot is written.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1215(aeo* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(smn()));
		return result;
	}

	/// <summary>
	/// Stores into smn() only when it reads zero; 1215 is passed on.
	/// </summary>
	internal static unsafe aeo* SetDefaultString1215(aeo* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = smn();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1215, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the smo() slot paired with SetDefaultString1214.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1214(aep* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(smo()));
		return result;
	}

	/// <summary>
	/// Set-once store on smo(), with 1214 passed to ClearStringBuffer.
	/// </summary>
	internal static unsafe aep* SetDefaultString1214(aep* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = smo();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1214, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Returns the smp() slot pointer, or null.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1117(aeq* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(smp()));
		return result;
	}

	/// <summary>
	/// Fills smp() once; ClearStringBuffer gets 1117.
	/// </summary>
	internal static unsafe aeq* SetDefaultString1117(aeq* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = smp();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1117, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the smq() slot shared with SetDefaultString1027.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1027(aer* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(smq()));
		return result;
	}

	/// <summary>
	/// Set-once store on smq(); 1027 is passed on.
	/// </summary>
	internal static unsafe aer* SetDefaultString1027(aer* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = smq();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1027, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Null while the smr() slot reads zero.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1026(aes* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(smr()));
		return result;
	}

	/// <summary>
	/// Stores into smr() only while empty; ClearStringBuffer receives 1026.
	/// </summary>
	internal static unsafe aes* SetDefaultString1026(aes* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = smr();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1026, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the sms() slot filled by SetDefaultString1025.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1025(aet* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sms()));
		return result;
	}

	/// <summary>
	/// Set-once store on sms(), with 1025 passed on.
	/// </summary>
	internal static unsafe aet* SetDefaultString1025(aet* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sms();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1025, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Returns the snn() slot pointer unchecked.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1220(aeu* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(snn()));
		return result;
	}

	/// <summary>
	/// Fills snn() only when empty; ClearStringBuffer gets 1220.
	/// </summary>
	internal static unsafe aeu* SetDefaultString1220(aeu* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = snn();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1220, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the sno() slot paired with SetDefaultString1219.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1219(aev* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sno()));
		return result;
	}

	/// <summary>
	/// Set-once store on sno(); 1219 goes to ClearStringBuffer.
	/// </summary>
	internal static unsafe aev* SetDefaultString1219(aev* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sno();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1219, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Null until the snp() slot holds a value.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1218(aew* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(snp()));
		return result;
	}

	/// <summary>
	/// Stores into snp() at most once; the number passed on is 1218.
	/// </summary>
	internal static unsafe aew* SetDefaultString1218(aew* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = snp();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1218, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the snq() slot shared with SetDefaultString1124.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1124(aex* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(snq()));
		return result;
	}

	/// <summary>
	/// Set-once store on snq(), with 1124 passed on.
	/// </summary>
	internal static unsafe aex* SetDefaultString1124(aex* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = snq();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1124, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Returns the snr() slot pointer, or null.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1033(aey* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(snr()));
		return result;
	}

	/// <summary>
	/// Fills snr() only while it reads zero; ClearStringBuffer gets 1033.
	/// </summary>
	internal static unsafe aey* SetDefaultString1033(aey* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = snr();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1033, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the sns() slot used by SetDefaultString1032.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1032(aez* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sns()));
		return result;
	}

	/// <summary>
	/// Set-once store on sns(); 1032 is passed to ClearStringBuffer.
	/// </summary>
	internal static unsafe aez* SetDefaultString1032(aez* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sns();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1032, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Null until the snt() slot is nonzero.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1031(afa* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(snt()));
		return result;
	}

	/// <summary>
	/// Stores into snt() only when empty; ClearStringBuffer receives 1031.
	/// </summary>
	internal static unsafe afa* SetDefaultString1031(afa* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = snt();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1031, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the son() slot paired with SetDefaultString1216.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1216(afd* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(son()));
		return result;
	}

	/// <summary>
	/// Set-once store on son(), with 1216 passed on.
	/// </summary>
	internal static unsafe afd* SetDefaultString1216(afd* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = son();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1216, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Returns the soo() slot pointer unchecked.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1119(afe* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(soo()));
		return result;
	}

	/// <summary>
	/// Fills soo() once; ClearStringBuffer gets 1119.
	/// </summary>
	internal static unsafe afe* SetDefaultString1119(afe* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = soo();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1119, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the sop() slot shared with SetDefaultString1118.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1118(aff* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sop()));
		return result;
	}

	/// <summary>
	/// Set-once store on sop(); 1118 is passed on.
	/// </summary>
	internal static unsafe aff* SetDefaultString1118(aff* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sop();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1118, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Null while the soq() slot reads zero.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1030(afg* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(soq()));
		return result;
	}

	/// <summary>
	/// Stores into soq() only while empty; ClearStringBuffer receives 1030.
	/// </summary>
	internal static unsafe afg* SetDefaultString1030(afg* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = soq();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1030, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the sor() slot filled by SetDefaultString1029.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1029(afh* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sor()));
		return result;
	}

	/// <summary>
	/// Set-once store on sor(), with 1029 passed on.
	/// </summary>
	internal static unsafe afh* SetDefaultString1029(afh* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sor();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1029, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Returns the sos() slot pointer, or null.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1028(afi* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sos()));
		return result;
	}

	/// <summary>
	/// Fills sos() only when it reads zero; ClearStringBuffer gets 1028.
	/// </summary>
	internal static unsafe afi* SetDefaultString1028(afi* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sos();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1028, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the spb() slot paired with SetDefaultString1010.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1010(afj* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(spb()));
		return result;
	}

	/// <summary>
	/// Set-once store on spb(); 1010 goes to ClearStringBuffer.
	/// </summary>
	internal static unsafe afj* SetDefaultString1010(afj* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = spb();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1010, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Allocates nothing; it returns _Where unchanged and never reads _Bytes or _Tag, so the caller
	/// must already own enough memory at that address.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong _Bytes, void* _Where, __clr_placement_new_t _Tag)
	{
		void* result = _Where;
		return result;
	}

	/// <summary>
	/// Null until the spz() slot holds a value.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1221(afk* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(spz()));
		return result;
	}

	/// <summary>
	/// Stores into spz() at most once; ClearStringBuffer receives 1221.
	/// </summary>
	internal static unsafe afk* SetDefaultString1221(afk* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = spz();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1221, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the sqa() slot shared with SetDefaultString1210.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1210(afl* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sqa()));
		return result;
	}

	/// <summary>
	/// Set-once store on sqa(), with 1210 passed on.
	/// </summary>
	internal static unsafe afl* SetDefaultString1210(afl* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sqa();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1210, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Returns the sqb() slot pointer unchecked.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1209(afm* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sqb()));
		return result;
	}

	/// <summary>
	/// Fills sqb() only while empty; ClearStringBuffer gets 1209.
	/// </summary>
	internal static unsafe afm* SetDefaultString1209(afm* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sqb();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1209, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the sqc() slot used by SetDefaultString1208.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1208(afn* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sqc()));
		return result;
	}

	/// <summary>
	/// Set-once store on sqc(); 1208 is passed on.
	/// </summary>
	internal static unsafe afn* SetDefaultString1208(afn* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sqc();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1208, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Null while the sqd() slot reads zero.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1207(afo* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sqd()));
		return result;
	}

	/// <summary>
	/// Stores into sqd() only when empty; ClearStringBuffer receives 1207.
	/// </summary>
	internal static unsafe afo* SetDefaultString1207(afo* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sqd();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1207, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the sqe() slot paired with SetDefaultString1206.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1206(afp* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sqe()));
		return result;
	}

	/// <summary>
	/// Set-once store on sqe(), with 1206 passed on.
	/// </summary>
	internal static unsafe afp* SetDefaultString1206(afp* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sqe();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1206, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Returns the sqf() slot pointer, or null.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1205(afq* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sqf()));
		return result;
	}

	/// <summary>
	/// Fills sqf() once; ClearStringBuffer gets 1205.
	/// </summary>
	internal static unsafe afq* SetDefaultString1205(afq* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sqf();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1205, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the sqg() slot shared with SetDefaultString1109.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1109(afr* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sqg()));
		return result;
	}

	/// <summary>
	/// Set-once store on sqg(); 1109 is passed on.
	/// </summary>
	internal static unsafe afr* SetDefaultString1109(afr* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sqg();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1109, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Null until the sqh() slot is written.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1015(afs* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sqh()));
		return result;
	}

	/// <summary>
	/// Stores into sqh() only while it reads zero; ClearStringBuffer receives 1015.
	/// </summary>
	internal static unsafe afs* SetDefaultString1015(afs* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sqh();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1015, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the sqi() slot filled by SetDefaultString1014.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1014(aft* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sqi()));
		return result;
	}

	/// <summary>
	/// Set-once store on sqi(), with 1014 passed on.
	/// </summary>
	internal static unsafe aft* SetDefaultString1014(aft* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sqi();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1014, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Returns the sqj() slot pointer unchecked.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1013(afu* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sqj()));
		return result;
	}

	/// <summary>
	/// Fills sqj() only when empty; ClearStringBuffer gets 1013.
	/// </summary>
	internal static unsafe afu* SetDefaultString1013(afu* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sqj();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1013, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the srq() slot paired with SetDefaultString1204.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1204(afv* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(srq()));
		return result;
	}

	/// <summary>
	/// Set-once store on srq(); 1204 goes to ClearStringBuffer.
	/// </summary>
	internal static unsafe afv* SetDefaultString1204(afv* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = srq();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1204, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Null until the srr() slot holds a value.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1125(afw* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(srr()));
		return result;
	}

	/// <summary>
	/// Stores into srr() at most once; ClearStringBuffer receives 1125.
	/// </summary>
	internal static unsafe afw* SetDefaultString1125(afw* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = srr();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1125, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the srs() slot shared with SetDefaultString1108.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1108(afx* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(srs()));
		return result;
	}

	/// <summary>
	/// Set-once store on srs(), with 1108 passed on.
	/// </summary>
	internal static unsafe afx* SetDefaultString1108(afx* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = srs();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1108, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Returns the srt() slot pointer, or null.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1107(afy* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(srt()));
		return result;
	}

	/// <summary>
	/// Fills srt() only while it reads zero; ClearStringBuffer gets 1107.
	/// </summary>
	internal static unsafe afy* SetDefaultString1107(afy* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = srt();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1107, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the sru() slot used by SetDefaultString1106.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString1106(afz* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(sru()));
		return result;
	}

	/// <summary>
	/// Set-once store on sru(); 1106 is passed on.
	/// </summary>
	internal static unsafe afz* SetDefaultString1106(afz* e, sbyte* pDefaultString)
	{
		DefaultSlot* ptr = sru();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(1106, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return e;
	}

	/// <summary>
	/// Reads the srv() slot the same way as the numbered getters; it returns null while that slot
	/// reads zero, and the StringSlot1105 pointer is never read.
	/// </summary>
	internal static unsafe sbyte* GetDefaultString(StringSlot1105* e)
	{
		sbyte* result = (sbyte*)(*(long*)GetStringSlot(srv()));
		return result;
	}
}
