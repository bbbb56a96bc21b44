/*
 * Lazily fills and reads a set of native text slots, each reached through its own StringHandle
 * accessor and tagged with the numeric id that appears in its method names. A LoadText method
 * reads its slot through pfv as a 64-bit word and calls pgm with the id only while that word is
 * zero. If the word is still zero afterwards, it falls back to pfw with the caller's default
 * string. The matching GetText method reinterprets the same word as an sbyte pointer, so it yields
 * a null pointer until a non-zero value has been stored. Neither kind reads its typed pointer
 * argument: loaders hand it back unchanged and getters ignore it. The class also reads and writes
 * the stub pointer at the start of a TbDbObjectId, and fetches a TbDbSymbolUtilities.Services
 * pointer through an imported native entry point.
 */
#pragma warning disable CS8618
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Rhino;
using Rhino.Geometry;
using Grasshopper;
using Grasshopper.Kernel;

internal partial class Module1
{


	/// <summary>
	/// Imported native entry point that takes no arguments and returns a
	/// TbDbSymbolUtilities.Services pointer. Cdecl has the caller clear the stack after the call.
	/// SetLastError = true lets Marshal.GetLastWin32Error report the native error code straight
	/// afterwards. SuppressUnmanagedCodeSecurity skips the runtime's security stack walk on each
	/// call.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
	internal static extern unsafe TbDbSymbolUtilities.Services* ttb();

	/// <summary>
	/// Fills the slot behind qbc with id 2602 and returns e untouched. Example: on the first call
	/// the word is 0, so pgm(2602, slot) runs; if that leaves a non-zero word, pfw is skipped. On a
	/// second call the first test already sees non-zero, so neither pgm nor pfw runs and pgm is not
	/// asked again.
	/// </summary>
	internal static unsafe nk* LoadText2602(nk* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  // h is fetched once, so the emptiness test, the pgm call and the fallback all act on the
	  // same slot.
	  h = qbc();
	  // A zero word means the slot is empty. Any non-zero value, whether from pgm, pfw or an
	  // earlier call, is left as it is.
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2602u, pfv(h));
		// The re-read after pgm decides the fallback. pgm's return value is not used, so only
		// whether it wrote a non-zero word into the slot counts.
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  // e is returned exactly as passed and is never dereferenced.
	  return e;
	}

	/// <summary>
	/// Reads the word in qbd's slot, the one LoadText2601 fills, and casts it to sbyte*. No loading
	/// happens here: while the word is 0 the result is a null pointer. e is ignored.
	/// </summary>
	internal static unsafe sbyte* GetText2601(nl* e)
	{
	  sbyte* h;
	  // The cast reinterprets the 64-bit word. For example, a stored 0x1000 comes back as pointer
	  // 0x1000, and 0 comes back as null.
	  h = (sbyte*)(*(long*)pfv(qbd()));
	  return h;
	}

	/// <summary>
	/// Same three-step fill applied to qbd's slot with id 2601. Running it before GetText2601 is
	/// what gives that getter a non-zero word, provided pgm or pfw writes one.
	/// </summary>
	internal static unsafe nl* LoadText2601(nl* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qbd();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2601u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Pairs with LoadText2552; both go through qbe, so a value either one sees is shared.
	/// </summary>
	internal static unsafe sbyte* GetText2552(nm* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qbe()));
	  return h;
	}

	/// <summary>
	/// pgm is asked for id 2552 only while qbe's slot reads 0, and pfw is used only if it still
	/// reads 0 afterwards.
	/// </summary>
	internal static unsafe nm* LoadText2552(nm* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qbe();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2552u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Returns qbf's slot as a pointer. It is null until LoadText2500 or other writers store a
	/// non-zero word.
	/// </summary>
	internal static unsafe sbyte* GetText2500(nn* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qbf()));
	  return h;
	}

	/// <summary>
	/// Fills qbf's slot with id 2500. A repeat call sees non-zero and returns at once with e.
	/// </summary>
	internal static unsafe nn* LoadText2500(nn* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qbf();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2500u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qbg's word. It does not call LoadText2506, so order matters: load first, then get.
	/// </summary>
	internal static unsafe sbyte* GetText2506(no* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qbg()));
	  return h;
	}

	/// <summary>
	/// Id 2506 goes to pgm with qbg's slot. The default string is only a fallback for a still-empty
	/// slot.
	/// </summary>
	internal static unsafe no* LoadText2506(no* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qbg();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2506u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qbh's slot, the one filled by LoadText2505.
	/// </summary>
	internal static unsafe sbyte* GetText2505(np* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qbh()));
	  return h;
	}

	/// <summary>
	/// Fill for id 2505 on qbh. The test, pgm and pfw all use the same h.
	/// </summary>
	internal static unsafe np* LoadText2505(np* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qbh();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2505u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qbi's slot, which LoadText2504 fills.
	/// </summary>
	internal static unsafe sbyte* GetText2504(nq* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qbi()));
	  return h;
	}

	/// <summary>
	/// Fills qbi's slot with id 2504. It is skipped entirely if the slot already holds a non-zero
	/// word.
	/// </summary>
	internal static unsafe nq* LoadText2504(nq* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qbi();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2504u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qcc's word; this handle pairs with id 2600, not with a qb accessor.
	/// </summary>
	internal static unsafe sbyte* GetText2600(nr* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qcc()));
	  return h;
	}

	/// <summary>
	/// Fills qcc's slot, passing 2600 to pgm first and the default to pfw only if the slot is still
	/// 0.
	/// </summary>
	internal static unsafe nr* LoadText2600(nr* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qcc();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2600u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qcd's slot, shared with LoadText2551.
	/// </summary>
	internal static unsafe sbyte* GetText2551(ns* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qcd()));
	  return h;
	}

	/// <summary>
	/// Id 2551 is tried through pgm on qcd before the default is written.
	/// </summary>
	internal static unsafe ns* LoadText2551(ns* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qcd();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2551u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qce's slot. The result is null while the word is 0.
	/// </summary>
	internal static unsafe sbyte* GetText2550(nt* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qce()));
	  return h;
	}

	/// <summary>
	/// Fills qce's slot with id 2550, then with the default if it is still empty.
	/// </summary>
	internal static unsafe nt* LoadText2550(nt* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qce();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2550u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qcf's word, as filled by LoadText2503.
	/// </summary>
	internal static unsafe sbyte* GetText2503(nu* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qcf()));
	  return h;
	}

	/// <summary>
	/// pgm gets 2503 and qcf's slot only while that slot reads 0.
	/// </summary>
	internal static unsafe nu* LoadText2503(nu* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qcf();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2503u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qcg's slot, shared with LoadText2502.
	/// </summary>
	internal static unsafe sbyte* GetText2502(nv* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qcg()));
	  return h;
	}

	/// <summary>
	/// Fill for 2502 on qcg. A non-zero slot short-circuits the whole body.
	/// </summary>
	internal static unsafe nv* LoadText2502(nv* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qcg();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2502u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qch's slot, the one LoadText2501 fills.
	/// </summary>
	internal static unsafe sbyte* GetText2501(nw* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qch()));
	  return h;
	}

	/// <summary>
	/// Fills qch's slot with id 2501 or, failing that, the default string.
	/// </summary>
	internal static unsafe nw* LoadText2501(nw* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qch();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2501u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qfx's slot, which pairs with id 2046.
	/// </summary>
	internal static unsafe sbyte* GetText2046(od* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qfx()));
	  return h;
	}

	/// <summary>
	/// Fills qfx's slot, trying id 2046 before the default.
	/// </summary>
	internal static unsafe od* LoadText2046(od* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qfx();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2046u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qfy's word as an sbyte pointer; it is null while empty.
	/// </summary>
	internal static unsafe sbyte* GetText2044(oe* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qfy()));
	  return h;
	}

	/// <summary>
	/// Id 2044 goes to pgm with qfy's slot. pfw runs only if the slot is still 0.
	/// </summary>
	internal static unsafe oe* LoadText2044(oe* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qfy();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2044u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qfz's slot, shared with LoadText2042.
	/// </summary>
	internal static unsafe sbyte* GetText2042(of* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qfz()));
	  return h;
	}

	/// <summary>
	/// Fills qfz's slot with id 2042 when empty and returns e unchanged.
	/// </summary>
	internal static unsafe of* LoadText2042(of* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qfz();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2042u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qga's slot, filled by LoadText2040.
	/// </summary>
	internal static unsafe sbyte* GetText2040(og* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qga()));
	  return h;
	}

	/// <summary>
	/// Fill for 2040 through qga. A second call does nothing because the word is already non-zero.
	/// </summary>
	internal static unsafe og* LoadText2040(og* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qga();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2040u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qgb's word, written by LoadText2038.
	/// </summary>
	internal static unsafe sbyte* GetText2038(oh* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qgb()));
	  return h;
	}

	/// <summary>
	/// pgm is asked for 2038 on qgb's slot before any default is applied.
	/// </summary>
	internal static unsafe oh* LoadText2038(oh* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qgb();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2038u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qgc's slot; it is null until filled.
	/// </summary>
	internal static unsafe sbyte* GetText2036(oi* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qgc()));
	  return h;
	}

	/// <summary>
	/// Fills qgc's slot with id 2036, then with the default if still empty.
	/// </summary>
	internal static unsafe oi* LoadText2036(oi* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qgc();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2036u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qgd's slot, shared with LoadText2034.
	/// </summary>
	internal static unsafe sbyte* GetText2034(oj* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qgd()));
	  return h;
	}

	/// <summary>
	/// Id 2034 goes to pgm with qgd's slot, and pfw runs only if the slot stays 0.
	/// </summary>
	internal static unsafe oj* LoadText2034(oj* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qgd();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2034u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qge's slot, the one LoadText2027 fills.
	/// </summary>
	internal static unsafe sbyte* GetText2027(ok* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qge()));
	  return h;
	}

	/// <summary>
	/// Fill for 2027 on qge, skipped when the slot is already set.
	/// </summary>
	internal static unsafe ok* LoadText2027(ok* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qge();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2027u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qgf's word as a pointer.
	/// </summary>
	internal static unsafe sbyte* GetText2026(ol* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qgf()));
	  return h;
	}

	/// <summary>
	/// Fills qgf's slot with id 2026 or the default.
	/// </summary>
	internal static unsafe ol* LoadText2026(ol* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qgf();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2026u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qgg's slot, shared with LoadText2025.
	/// </summary>
	internal static unsafe sbyte* GetText2025(om* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qgg()));
	  return h;
	}

	/// <summary>
	/// pgm gets 2025 and qgg's slot only while it reads 0.
	/// </summary>
	internal static unsafe om* LoadText2025(om* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qgg();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2025u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qgh's slot, filled by LoadText2024.
	/// </summary>
	internal static unsafe sbyte* GetText2024(oo* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qgh()));
	  return h;
	}

	/// <summary>
	/// Fill for 2024 via qgh; the default is a fallback only.
	/// </summary>
	internal static unsafe oo* LoadText2024(oo* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qgh();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2024u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qgi's word. It is null while empty.
	/// </summary>
	internal static unsafe sbyte* GetText2023(op* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qgi()));
	  return h;
	}

	/// <summary>
	/// Fills qgi's slot with id 2023 when it reads 0.
	/// </summary>
	internal static unsafe op* LoadText2023(op* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qgi();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2023u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qgj's slot, shared with LoadText2022.
	/// </summary>
	internal static unsafe sbyte* GetText2022(oq* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qgj()));
	  return h;
	}

	/// <summary>
	/// Id 2022 is tried on qgj before pfw writes the default.
	/// </summary>
	internal static unsafe oq* LoadText2022(oq* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qgj();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2022u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qgk's slot, which LoadText2021 fills.
	/// </summary>
	internal static unsafe sbyte* GetText2021(os* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qgk()));
	  return h;
	}

	/// <summary>
	/// Fills qgk's slot with id 2021; e passes through unread.
	/// </summary>
	internal static unsafe os* LoadText2021(os* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qgk();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2021u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qgl's word as an sbyte pointer.
	/// </summary>
	internal static unsafe sbyte* GetText2020(ot* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qgl()));
	  return h;
	}

	/// <summary>
	/// Fill for 2020 on qgl. A non-zero slot returns at once.
	/// </summary>
	internal static unsafe ot* LoadText2020(ot* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qgl();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2020u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qgm's slot, shared with LoadText2019.
	/// </summary>
	internal static unsafe sbyte* GetText2019(ou* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qgm()));
	  return h;
	}

	/// <summary>
	/// pgm is asked for 2019 with qgm's slot before the default.
	/// </summary>
	internal static unsafe ou* LoadText2019(ou* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qgm();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2019u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qgn's slot, filled by LoadText2018.
	/// </summary>
	internal static unsafe sbyte* GetText2018(ov* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qgn()));
	  return h;
	}

	/// <summary>
	/// Fills qgn's slot with id 2018, then with the default if still 0.
	/// </summary>
	internal static unsafe ov* LoadText2018(ov* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qgn();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2018u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qgo's word; it is null until set.
	/// </summary>
	internal static unsafe sbyte* GetText2017(ow* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qgo()));
	  return h;
	}

	/// <summary>
	/// Id 2017 goes to pgm on qgo only while the slot is empty.
	/// </summary>
	internal static unsafe ow* LoadText2017(ow* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qgo();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2017u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qgp's slot, shared with LoadText2016.
	/// </summary>
	internal static unsafe sbyte* GetText2016(ox* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qgp()));
	  return h;
	}

	/// <summary>
	/// Fill for 2016 via qgp, with the default as fallback.
	/// </summary>
	internal static unsafe ox* LoadText2016(ox* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qgp();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2016u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qgq's slot, which LoadText2015 fills.
	/// </summary>
	internal static unsafe sbyte* GetText2015(oy* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qgq()));
	  return h;
	}

	/// <summary>
	/// Fills qgq's slot with id 2015 when it reads 0.
	/// </summary>
	internal static unsafe oy* LoadText2015(oy* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qgq();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2015u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qgr's word as a pointer.
	/// </summary>
	internal static unsafe sbyte* GetText2014(oz* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qgr()));
	  return h;
	}

	/// <summary>
	/// pgm gets 2014 and qgr's slot; pfw runs only if that slot stays 0.
	/// </summary>
	internal static unsafe oz* LoadText2014(oz* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qgr();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2014u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qgs's slot, shared with LoadText2013.
	/// </summary>
	internal static unsafe sbyte* GetText2013(pa* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qgs()));
	  return h;
	}

	/// <summary>
	/// Fill for 2013 on qgs, skipped once set.
	/// </summary>
	internal static unsafe pa* LoadText2013(pa* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qgs();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2013u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qgt's slot, filled by LoadText2012.
	/// </summary>
	internal static unsafe sbyte* GetText2012(pb* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qgt()));
	  return h;
	}

	/// <summary>
	/// Fills qgt's slot with id 2012 or the default.
	/// </summary>
	internal static unsafe pb* LoadText2012(pb* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qgt();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2012u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qgu's word; it is null while empty.
	/// </summary>
	internal static unsafe sbyte* GetText2011(pc* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qgu()));
	  return h;
	}

	/// <summary>
	/// Id 2011 is tried on qgu before the default is written.
	/// </summary>
	internal static unsafe pc* LoadText2011(pc* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qgu();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2011u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qgv's slot, which pairs with id 2045.
	/// </summary>
	internal static unsafe sbyte* GetText2045(pd* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qgv()));
	  return h;
	}

	/// <summary>
	/// Fills qgv's slot with id 2045 when it reads 0.
	/// </summary>
	internal static unsafe pd* LoadText2045(pd* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qgv();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2045u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qgw's slot, shared with LoadText2043.
	/// </summary>
	internal static unsafe sbyte* GetText2043(pe* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qgw()));
	  return h;
	}

	/// <summary>
	/// Fill for 2043 via qgw, with the default as fallback.
	/// </summary>
	internal static unsafe pe* LoadText2043(pe* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qgw();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2043u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qgx's word as an sbyte pointer.
	/// </summary>
	internal static unsafe sbyte* GetText2041(pf* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qgx()));
	  return h;
	}

	/// <summary>
	/// pgm gets 2041 with qgx's slot only while it is empty.
	/// </summary>
	internal static unsafe pf* LoadText2041(pf* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qgx();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2041u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qgy's slot, filled by LoadText2039.
	/// </summary>
	internal static unsafe sbyte* GetText2039(pg* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qgy()));
	  return h;
	}

	/// <summary>
	/// Fills qgy's slot with id 2039, then with the default if still 0.
	/// </summary>
	internal static unsafe pg* LoadText2039(pg* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qgy();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2039u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qgz's slot; it is null until set.
	/// </summary>
	internal static unsafe sbyte* GetText2037(ph* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qgz()));
	  return h;
	}

	/// <summary>
	/// Fill for 2037 on qgz. A set slot returns e at once.
	/// </summary>
	internal static unsafe ph* LoadText2037(ph* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qgz();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2037u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qha's word, shared with LoadText2035.
	/// </summary>
	internal static unsafe sbyte* GetText2035(pi* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qha()));
	  return h;
	}

	/// <summary>
	/// Id 2035 goes to pgm with qha's slot before any default.
	/// </summary>
	internal static unsafe pi* LoadText2035(pi* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qha();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2035u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qhb's slot, which LoadText2033 fills.
	/// </summary>
	internal static unsafe sbyte* GetText2033(pj* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qhb()));
	  return h;
	}

	/// <summary>
	/// Fills qhb's slot with id 2033 when it reads 0.
	/// </summary>
	internal static unsafe pj* LoadText2033(pj* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qhb();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2033u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qhc's slot, paired with id 2010.
	/// </summary>
	internal static unsafe sbyte* GetText2010(pk* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qhc()));
	  return h;
	}

	/// <summary>
	/// Fill for 2010 via qhc, falling back to the default.
	/// </summary>
	internal static unsafe pk* LoadText2010(pk* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qhc();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2010u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qhd's word as a pointer.
	/// </summary>
	internal static unsafe sbyte* GetText2009(pl* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qhd()));
	  return h;
	}

	/// <summary>
	/// pgm is asked for 2009 on qhd only while the slot is empty.
	/// </summary>
	internal static unsafe pl* LoadText2009(pl* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qhd();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2009u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qhe's slot, shared with LoadText2008.
	/// </summary>
	internal static unsafe sbyte* GetText2008(pm* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qhe()));
	  return h;
	}

	/// <summary>
	/// Fills qhe's slot with id 2008 or the default.
	/// </summary>
	internal static unsafe pm* LoadText2008(pm* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qhe();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2008u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qhf's slot; it is null until filled.
	/// </summary>
	internal static unsafe sbyte* GetText2007(pn* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qhf()));
	  return h;
	}

	/// <summary>
	/// Fill for 2007 on qhf, skipped once non-zero.
	/// </summary>
	internal static unsafe pn* LoadText2007(pn* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qhf();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2007u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qhg's word, filled by LoadText2006.
	/// </summary>
	internal static unsafe sbyte* GetText2006(po* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qhg()));
	  return h;
	}

	/// <summary>
	/// Id 2006 is tried on qhg before pfw writes the default.
	/// </summary>
	internal static unsafe po* LoadText2006(po* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qhg();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2006u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qhh's slot, shared with LoadText2005.
	/// </summary>
	internal static unsafe sbyte* GetText2005(pp* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qhh()));
	  return h;
	}

	/// <summary>
	/// Fills qhh's slot with id 2005 when it reads 0.
	/// </summary>
	internal static unsafe pp* LoadText2005(pp* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qhh();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2005u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qhi's slot as an sbyte pointer.
	/// </summary>
	internal static unsafe sbyte* GetText2004(pq* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qhi()));
	  return h;
	}

	/// <summary>
	/// Fill for 2004 through qhi, with the default as fallback.
	/// </summary>
	internal static unsafe pq* LoadText2004(pq* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qhi();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2004u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qhj's word, which LoadText2003 fills.
	/// </summary>
	internal static unsafe sbyte* GetText2003(pr* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qhj()));
	  return h;
	}

	/// <summary>
	/// pgm gets 2003 with qhj's slot only while it is empty.
	/// </summary>
	internal static unsafe pr* LoadText2003(pr* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qhj();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2003u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qhk's slot; it is null until set.
	/// </summary>
	internal static unsafe sbyte* GetText2002(ps* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qhk()));
	  return h;
	}

	/// <summary>
	/// Fills qhk's slot with id 2002, then with the default if still 0.
	/// </summary>
	internal static unsafe ps* LoadText2002(ps* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qhk();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2002u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qhl's slot, shared with LoadText2001.
	/// </summary>
	internal static unsafe sbyte* GetText2001(pt* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qhl()));
	  return h;
	}

	/// <summary>
	/// Fill for 2001 on qhl. A non-zero slot returns e at once.
	/// </summary>
	internal static unsafe pt* LoadText2001(pt* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qhl();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2001u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qhm's word, filled by LoadText2000.
	/// </summary>
	internal static unsafe sbyte* GetText2000(pu* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qhm()));
	  return h;
	}

	/// <summary>
	/// Id 2000 goes to pgm with qhm's slot before any default.
	/// </summary>
	internal static unsafe pu* LoadText2000(pu* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qhm();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2000u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Returns the first pointer-sized field of the TbDbObjectId at e as a TbDbStub*. e must point
	/// to memory at least one pointer wide.
	/// </summary>
	internal static unsafe TbDbStub* GetObjectStub(TbDbObjectId* e)
	{
	  TbDbStub* h;
	  TbDbStub* rhs;
	  // Reinterpreting e as TbDbStub** makes *e that leading word, so no field layout beyond it is
	  // relied on.
	  rhs = *(TbDbStub**)e;
	  h = rhs;
	  return h;
	}

	/// <summary>
	/// Overwrites the same leading field with stub and returns e. SetObjectStub(id, s) followed by
	/// GetObjectStub(id) therefore yields s, and storing null makes GetObjectStub return null.
	/// </summary>
	internal static unsafe TbDbObjectId* SetObjectStub(TbDbObjectId* e, TbDbStub* stub)
	{
	  *(TbDbStub**)e = stub;
	  TbDbObjectId* h;
	  h = e;
	  return h;
	}

	/// <summary>
	/// Calls ttb on every invocation with no caching, so each lookup crosses into native code. The
	/// pointer is returned exactly as ttb gave it.
	/// </summary>
	internal static unsafe TbDbSymbolUtilities.Services* ResolveSymbolServices()
	{
	  TbDbSymbolUtilities.Services* h;
	  TbDbSymbolUtilities.Services* h_1;
	  h_1 = ttb();
	  h = h_1;
	  return h;
	}

	/// <summary>
	/// Forwards to ResolveSymbolServices, so its result is whatever ttb returns on this call.
	/// </summary>
	internal static unsafe TbDbSymbolUtilities.Services* tbdbSymUtil()
	{
	  TbDbSymbolUtilities.Services* h;
	  h = ResolveSymbolServices();
	  return h;
	}

	/// <summary>
	/// Reads qji's slot, shared with LoadText2507.
	/// </summary>
	internal static unsafe sbyte* GetText2507(pv* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qji()));
	  return h;
	}

	/// <summary>
	/// Fills qji's slot with id 2507 when it reads 0, otherwise returns e at once.
	/// </summary>
	internal static unsafe pv* LoadText2507(pv* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qji();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2507u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qka's word as an sbyte pointer.
	/// </summary>
	internal static unsafe sbyte* GetText2607(pw* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qka()));
	  return h;
	}

	/// <summary>
	/// pgm gets 2607 and qka's slot; pfw runs only if that slot stays 0.
	/// </summary>
	internal static unsafe pw* LoadText2607(pw* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qka();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2607u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qkb's slot, filled by LoadText2606.
	/// </summary>
	internal static unsafe sbyte* GetText2606(px* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qkb()));
	  return h;
	}

	/// <summary>
	/// Fill for 2606 via qkb, with the default as fallback.
	/// </summary>
	internal static unsafe px* LoadText2606(px* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qkb();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2606u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qkc's slot; it is null until set.
	/// </summary>
	internal static unsafe sbyte* GetText2605(py* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qkc()));
	  return h;
	}

	/// <summary>
	/// Fills qkc's slot with id 2605, then with the default if still empty.
	/// </summary>
	internal static unsafe py* LoadText2605(py* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qkc();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2605u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qkd's word, shared with LoadText2604.
	/// </summary>
	internal static unsafe sbyte* GetText2604(pz* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qkd()));
	  return h;
	}

	/// <summary>
	/// Id 2604 is tried on qkd before the default is written.
	/// </summary>
	internal static unsafe pz* LoadText2604(pz* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qkd();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2604u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qke's slot, which LoadText2557 fills.
	/// </summary>
	internal static unsafe sbyte* GetText2557(qa* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qke()));
	  return h;
	}

	/// <summary>
	/// Fills qke's slot with id 2557 when it reads 0.
	/// </summary>
	internal static unsafe qa* LoadText2557(qa* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qke();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2557u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qkf's slot as a pointer.
	/// </summary>
	internal static unsafe sbyte* GetText2515(qb* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qkf()));
	  return h;
	}

	/// <summary>
	/// Fill for 2515 on qkf, skipped once non-zero.
	/// </summary>
	internal static unsafe qb* LoadText2515(qb* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qkf();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2515u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qkg's word, shared with LoadText2514.
	/// </summary>
	internal static unsafe sbyte* GetText2514(qc* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qkg()));
	  return h;
	}

	/// <summary>
	/// pgm is asked for 2514 with qkg's slot only while it is empty.
	/// </summary>
	internal static unsafe qc* LoadText2514(qc* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qkg();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2514u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qkh's slot; it is null until filled.
	/// </summary>
	internal static unsafe sbyte* GetText2513(qd* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qkh()));
	  return h;
	}

	/// <summary>
	/// Fills qkh's slot with id 2513 or the default.
	/// </summary>
	internal static unsafe qd* LoadText2513(qd* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qkh();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2513u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qle's slot, paired with id 2603.
	/// </summary>
	internal static unsafe sbyte* GetText2603(qe* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qle()));
	  return h;
	}

	/// <summary>
	/// Fill for 2603 via qle, falling back to the default.
	/// </summary>
	internal static unsafe qe* LoadText2603(qe* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qle();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2603u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qlf's word, filled by LoadText2556.
	/// </summary>
	internal static unsafe sbyte* GetText2556(qf* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qlf()));
	  return h;
	}

	/// <summary>
	/// Id 2556 goes to pgm on qlf before any default.
	/// </summary>
	internal static unsafe qf* LoadText2556(qf* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qlf();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2556u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qlg's slot, shared with LoadText2555.
	/// </summary>
	internal static unsafe sbyte* GetText2555(qg* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qlg()));
	  return h;
	}

	/// <summary>
	/// Fills qlg's slot with id 2555 when it reads 0.
	/// </summary>
	internal static unsafe qg* LoadText2555(qg* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qlg();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2555u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qlh's slot as an sbyte pointer.
	/// </summary>
	internal static unsafe sbyte* GetText2554(qh* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qlh()));
	  return h;
	}

	/// <summary>
	/// Fill for 2554 on qlh. A set slot returns e at once.
	/// </summary>
	internal static unsafe qh* LoadText2554(qh* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qlh();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2554u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qli's word; it is null while empty.
	/// </summary>
	internal static unsafe sbyte* GetText2553(qi* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qli()));
	  return h;
	}

	/// <summary>
	/// pgm gets 2553 with qli's slot, and pfw runs only if it stays 0.
	/// </summary>
	internal static unsafe qi* LoadText2553(qi* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qli();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2553u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qlj's slot, which LoadText2512 fills.
	/// </summary>
	internal static unsafe sbyte* GetText2512(qj* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qlj()));
	  return h;
	}

	/// <summary>
	/// Fills qlj's slot with id 2512, then with the default if still empty.
	/// </summary>
	internal static unsafe qj* LoadText2512(qj* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qlj();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2512u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qlk's slot, shared with LoadText2511.
	/// </summary>
	internal static unsafe sbyte* GetText2511(qk* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qlk()));
	  return h;
	}

	/// <summary>
	/// Fill for 2511 via qlk, with the default as fallback.
	/// </summary>
	internal static unsafe qk* LoadText2511(qk* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qlk();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2511u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qma's word as a pointer.
	/// </summary>
	internal static unsafe sbyte* GetText2510(ql* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qma()));
	  return h;
	}

	/// <summary>
	/// Id 2510 is tried on qma before pfw writes the default.
	/// </summary>
	internal static unsafe ql* LoadText2510(ql* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qma();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2510u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qmb's slot, filled by LoadText2509.
	/// </summary>
	internal static unsafe sbyte* GetText2509(qm* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qmb()));
	  return h;
	}

	/// <summary>
	/// Fills qmb's slot with id 2509 when it reads 0.
	/// </summary>
	internal static unsafe qm* LoadText2509(qm* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qmb();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2509u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}

	/// <summary>
	/// Reads qmc's slot, shared with LoadText2508; it is null until set.
	/// </summary>
	internal static unsafe sbyte* GetText2508(qn* e)
	{
	  sbyte* h;
	  h = (sbyte*)(*(long*)pfv(qmc()));
	  return h;
	}

	/// <summary>
	/// Fill for 2508 on qmc: pgm first, the default only if the slot is still 0, and e is returned
	/// unread.
	/// </summary>
	internal static unsafe qn* LoadText2508(qn* e, sbyte* pDefaultString)
	{
	  StringHandle* h;
	  h = qmc();
	  if (*(long*)pfv(h) == 0L)
	  {
		pgm(2508u, pfv(h));
		if (*(long*)pfv(h) == 0L)
		  pfw(h, pDefaultString);
	  }
	  return e;
	}
}
