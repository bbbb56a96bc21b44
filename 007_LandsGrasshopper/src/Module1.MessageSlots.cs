/*
 * Keeps numbered message strings, each stored as a 64-bit address in its own slot, and lets
 * callers read that address or install a fallback text when the slot is empty. Each GetMessage
 * method fetches its slot through its own accessor, passes it to GetStringSlot, and reinterprets
 * the stored 64-bit value as a char pointer, so it returns whatever address is there, zero
 * included. Each SetMessageDefault method uses the same accessor as its paired getter. When that
 * slot holds zero, it calls ClearStringBuffer with the message number and writes the supplied
 * default only if the slot is still zero afterwards. A default therefore has to be in place before
 * the matching getter can return a non-zero pointer, and a slot that already holds a value keeps
 * it. The file also reads and writes the stub address kept at the start of a TbDbObjectId and
 * forwards the symbol services pointer returned by tsp().
 */
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

internal partial class Module1
{
	/// <summary>
	/// Returns the address currently in the 2601 slot without any fallback of its own. While
	/// nothing has stored a value there, the result is a null char pointer; SetMessageDefault2601
	/// is the paired way to fill it.
	/// </summary>
	internal unsafe static char* GetMessage2601(MessageId2601* id)
	{
		// The slot holds the text's address as a 64-bit integer, so it is read through a long
		// pointer and then cast back to char*. No length or terminator is checked here.
		char* result = (char*)(*(long*)GetStringSlot(qar()));
		
		return result;
	}
	
	/// <summary>
	/// Installs pDefaultString for message 2601 only when the slot is empty, then returns id
	/// unchanged so the call can be chained or its result assigned.
	/// </summary>
	internal unsafe static MessageId2601* SetMessageDefault2601(MessageId2601* id, char* pDefaultString)
	{
		// Uses the same accessor as GetMessage2601, which is why the getter sees a default written
		// here. Pairing a setter with a different accessor would leave its getter returning null.
		DefaultSlot* ptr = qar();
		// A non-zero slot means an address is already stored; it is left as is and neither
		// ClearStringBuffer nor SetStringValue runs.
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			// Runs only while the slot is zero and receives the message number 2601 plus the slot
			// address. Its effect on the slot is decided by the test that follows.
			ClearStringBuffer(2601U, GetStringSlot(ptr));
			// Re-reads the slot so that the default is written only if the slot is still zero
			// after ClearStringBuffer. If that call left an address behind, the default is skipped
			// and that address stays.
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				// Trace: the slot reads 0, still reads 0 after ClearStringBuffer(2601U, slot), so
				// SetStringValue receives the slot and pDefaultString and the method then returns
				// id.
				SetStringValue(ptr, pDefaultString);
			}
		}
		// No step above writes to id. Returning it lets a caller install the default and keep
		// using the identifier in a single expression.
		return id;
	}
	
	/// <summary>
	/// Same 64-bit read as GetMessage2601 but through the qas slot. A zero stored value comes back
	/// as a null pointer.
	/// </summary>
	internal unsafe static char* GetMessage2552(MessageId2552* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qas()));
		
		return result;
	}
	
	/// <summary>
	/// Trace for 2552: an empty slot leads to ClearStringBuffer(2552U, slot). If the slot is still
	/// zero after that, pDefaultString is handed to SetStringValue; otherwise the value that
	/// appeared is kept.
	/// </summary>
	internal unsafe static MessageId2552* SetMessageDefault2552(MessageId2552* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qas();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2552U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Returns the raw address from the qat slot with no check. A zero slot yields a null pointer,
	/// so readers must be ready for that before a default exists.
	/// </summary>
	internal unsafe static char* GetMessage2500(MessageId2500* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qat()));
		
		return result;
	}
	
	/// <summary>
	/// Two zero tests bracket the ClearStringBuffer(2500U, ...) call. The first avoids replacing a
	/// stored string, and the second avoids replacing one that appears during that call.
	/// </summary>
	internal unsafe static MessageId2500* SetMessageDefault2500(MessageId2500* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qat();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2500U, GetStringSlot(ptr));
			// This second read is needed because ClearStringBuffer receives the slot address and
			// may change it. Dropping the test could overwrite what it left there.
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Reads the qau slot, the one SetMessageDefault2506 fills. The pointer is returned as stored,
	/// with no copy made here.
	/// </summary>
	internal unsafe static char* GetMessage2506(MessageId2506* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qau()));
		
		return result;
	}
	
	/// <summary>
	/// If an earlier call already left the slot non-zero, a later call with a different default
	/// returns id without changing the slot. The first stored text wins.
	/// </summary>
	internal unsafe static MessageId2506* SetMessageDefault2506(MessageId2506* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qau();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2506U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Reads the qav slot exactly as the other getters do, returning null while the slot is zero.
	/// </summary>
	internal unsafe static char* GetMessage2505(MessageId2505* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qav()));
		
		return result;
	}
	
	/// <summary>
	/// The zero check runs on every call, so ClearStringBuffer(2505U, ...) is called again each
	/// time the method runs while the slot is still zero.
	/// </summary>
	internal unsafe static MessageId2505* SetMessageDefault2505(MessageId2505* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qav();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2505U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2504 through qaw. Its result changes only when something writes to that slot.
	/// </summary>
	internal unsafe static char* GetMessage2504(MessageId2504* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qaw()));
		
		return result;
	}
	
	/// <summary>
	/// The number passed to ClearStringBuffer, 2504, matches the method suffix and the
	/// MessageId2504 type. Keep all three in step when adding a message in this pattern.
	/// </summary>
	internal unsafe static MessageId2504* SetMessageDefault2504(MessageId2504* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qaw();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2504U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Reads the qbq slot. It returns a null pointer when that slot has never been given a non-zero
	/// value.
	/// </summary>
	internal unsafe static char* GetMessage2600(MessageId2600* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qbq()));
		
		return result;
	}
	
	/// <summary>
	/// For 2600, a slot already holding an address returns id at once. Only the zero case reaches
	/// ClearStringBuffer(2600U, ...) and possibly SetStringValue.
	/// </summary>
	internal unsafe static MessageId2600* SetMessageDefault2600(MessageId2600* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qbq();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2600U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Reads the qbr slot shared with SetMessageDefault2551.
	/// </summary>
	internal unsafe static char* GetMessage2551(MessageId2551* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qbr()));
		
		return result;
	}
	
	/// <summary>
	/// Trace: slot 0, then ClearStringBuffer(2551U, slot), then slot still 0, so pDefaultString
	/// goes to SetStringValue. With a non-zero slot at the start, nothing is called.
	/// </summary>
	internal unsafe static MessageId2551* SetMessageDefault2551(MessageId2551* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qbr();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2551U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2550 via qbs, with the same cast from the stored 64-bit integer to char*.
	/// </summary>
	internal unsafe static char* GetMessage2550(MessageId2550* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qbs()));
		
		return result;
	}
	
	/// <summary>
	/// Writes a default for 2550 only into an empty slot. The returned pointer is the id argument,
	/// not the slot.
	/// </summary>
	internal unsafe static MessageId2550* SetMessageDefault2550(MessageId2550* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qbs();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2550U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Reads qbt for message 2503 and returns a null pointer when the slot is zero.
	/// </summary>
	internal unsafe static char* GetMessage2503(MessageId2503* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qbt()));
		
		return result;
	}
	
	/// <summary>
	/// Follows the check, ClearStringBuffer(2503U, ...), re-check, store order. Swapping the last
	/// two steps would let the default be replaced or be written over a value.
	/// </summary>
	internal unsafe static MessageId2503* SetMessageDefault2503(MessageId2503* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qbt();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2503U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2502 through qbu.
	/// </summary>
	internal unsafe static char* GetMessage2502(MessageId2502* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qbu()));
		
		return result;
	}
	
	/// <summary>
	/// Installs the 2502 default under the same two zero tests. A slot made non-zero by
	/// ClearStringBuffer keeps that value.
	/// </summary>
	internal unsafe static MessageId2502* SetMessageDefault2502(MessageId2502* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qbu();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2502U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2501 through qbv, returning the stored address unchanged.
	/// </summary>
	internal unsafe static char* GetMessage2501(MessageId2501* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qbv()));
		
		return result;
	}
	
	/// <summary>
	/// Trace for 2501: a non-zero slot returns id immediately. A zero slot goes to
	/// ClearStringBuffer(2501U, slot) and then to SetStringValue only if it is still zero.
	/// </summary>
	internal unsafe static MessageId2501* SetMessageDefault2501(MessageId2501* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qbv();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2501U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Reads the qfl slot for 2046. This message group starts with the 20xx numbers and uses the
	/// same slot read.
	/// </summary>
	internal unsafe static char* GetMessage2046(MessageId2046* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qfl()));
		
		return result;
	}
	
	/// <summary>
	/// The 2046 default follows the same rule: it is stored only if the slot is zero both before
	/// and after ClearStringBuffer(2046U, ...).
	/// </summary>
	internal unsafe static MessageId2046* SetMessageDefault2046(MessageId2046* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qfl();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2046U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2044 via qfm.
	/// </summary>
	internal unsafe static char* GetMessage2044(MessageId2044* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qfm()));
		
		return result;
	}
	
	/// <summary>
	/// Passes 2044U to ClearStringBuffer. The unsigned literal matches that call's first parameter,
	/// as in every setter here.
	/// </summary>
	internal unsafe static MessageId2044* SetMessageDefault2044(MessageId2044* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qfm();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2044U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2042 via qfn.
	/// </summary>
	internal unsafe static char* GetMessage2042(MessageId2042* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qfn()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2042. An already stored address is never replaced by this method.
	/// </summary>
	internal unsafe static MessageId2042* SetMessageDefault2042(MessageId2042* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qfn();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2042U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2040 via qfo, returning null while the slot is zero.
	/// </summary>
	internal unsafe static char* GetMessage2040(MessageId2040* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qfo()));
		
		return result;
	}
	
	/// <summary>
	/// Trace: the 2040 slot holds zero, ClearStringBuffer(2040U, slot) runs, and if the slot is
	/// still zero, pDefaultString is passed to SetStringValue.
	/// </summary>
	internal unsafe static MessageId2040* SetMessageDefault2040(MessageId2040* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qfo();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2040U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2038 via qfp.
	/// </summary>
	internal unsafe static char* GetMessage2038(MessageId2038* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qfp()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2038 under the same two-step zero check.
	/// </summary>
	internal unsafe static MessageId2038* SetMessageDefault2038(MessageId2038* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qfp();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2038U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2036 via qfq.
	/// </summary>
	internal unsafe static char* GetMessage2036(MessageId2036* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qfq()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2036. The returned value is the id argument, so callers can ignore it safely
	/// when they only need the side effect.
	/// </summary>
	internal unsafe static MessageId2036* SetMessageDefault2036(MessageId2036* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qfq();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2036U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2034 via qfr.
	/// </summary>
	internal unsafe static char* GetMessage2034(MessageId2034* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qfr()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2034. ClearStringBuffer runs only when the slot is zero on entry.
	/// </summary>
	internal unsafe static MessageId2034* SetMessageDefault2034(MessageId2034* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qfr();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2034U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2027 via qfs.
	/// </summary>
	internal unsafe static char* GetMessage2027(MessageId2027* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qfs()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2027. A default passed after the slot became non-zero has no effect.
	/// </summary>
	internal unsafe static MessageId2027* SetMessageDefault2027(MessageId2027* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qfs();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2027U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2026 via qft.
	/// </summary>
	internal unsafe static char* GetMessage2026(MessageId2026* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qft()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2026 with the identical check, ClearStringBuffer, re-check, store sequence.
	/// </summary>
	internal unsafe static MessageId2026* SetMessageDefault2026(MessageId2026* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qft();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2026U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2025 via qfu.
	/// </summary>
	internal unsafe static char* GetMessage2025(MessageId2025* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qfu()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2025. Repeated calls while the slot stays zero each call
	/// ClearStringBuffer(2025U, ...) again.
	/// </summary>
	internal unsafe static MessageId2025* SetMessageDefault2025(MessageId2025* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qfu();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2025U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2024 via qfv.
	/// </summary>
	internal unsafe static char* GetMessage2024(MessageId2024* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qfv()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2024, written only into an empty slot.
	/// </summary>
	internal unsafe static MessageId2024* SetMessageDefault2024(MessageId2024* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qfv();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2024U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2023 via qfw.
	/// </summary>
	internal unsafe static char* GetMessage2023(MessageId2023* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qfw()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2023. The re-check after ClearStringBuffer decides whether SetStringValue runs.
	/// </summary>
	internal unsafe static MessageId2023* SetMessageDefault2023(MessageId2023* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qfw();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2023U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2022 via qfx.
	/// </summary>
	internal unsafe static char* GetMessage2022(MessageId2022* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qfx()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2022 under the same rule.
	/// </summary>
	internal unsafe static MessageId2022* SetMessageDefault2022(MessageId2022* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qfx();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2022U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2021 via qfy.
	/// </summary>
	internal unsafe static char* GetMessage2021(MessageId2021* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qfy()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2021. The slot pointer from qfy is used for both zero tests and for
	/// SetStringValue.
	/// </summary>
	internal unsafe static MessageId2021* SetMessageDefault2021(MessageId2021* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qfy();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2021U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2020 via qfz.
	/// </summary>
	internal unsafe static char* GetMessage2020(MessageId2020* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qfz()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2020. The message number 2020U goes only to ClearStringBuffer, not to
	/// SetStringValue.
	/// </summary>
	internal unsafe static MessageId2020* SetMessageDefault2020(MessageId2020* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qfz();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2020U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2019 via qga.
	/// </summary>
	internal unsafe static char* GetMessage2019(MessageId2019* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qga()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2019, which leaves a non-zero slot untouched.
	/// </summary>
	internal unsafe static MessageId2019* SetMessageDefault2019(MessageId2019* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qga();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2019U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2018 via qgb.
	/// </summary>
	internal unsafe static char* GetMessage2018(MessageId2018* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qgb()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2018 with the two zero tests around ClearStringBuffer(2018U, ...).
	/// </summary>
	internal unsafe static MessageId2018* SetMessageDefault2018(MessageId2018* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qgb();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2018U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2017 via qgc.
	/// </summary>
	internal unsafe static char* GetMessage2017(MessageId2017* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qgc()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2017. It returns id whether or not anything was written.
	/// </summary>
	internal unsafe static MessageId2017* SetMessageDefault2017(MessageId2017* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qgc();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2017U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2016 via qgd.
	/// </summary>
	internal unsafe static char* GetMessage2016(MessageId2016* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qgd()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2016 under the same conditions.
	/// </summary>
	internal unsafe static MessageId2016* SetMessageDefault2016(MessageId2016* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qgd();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2016U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2015 via qge.
	/// </summary>
	internal unsafe static char* GetMessage2015(MessageId2015* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qge()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2015. The first zero test skips all further work for a filled slot.
	/// </summary>
	internal unsafe static MessageId2015* SetMessageDefault2015(MessageId2015* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qge();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2015U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2014 via qgf.
	/// </summary>
	internal unsafe static char* GetMessage2014(MessageId2014* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qgf()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2014 under the same conditions.
	/// </summary>
	internal unsafe static MessageId2014* SetMessageDefault2014(MessageId2014* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qgf();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2014U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2013 via qgg.
	/// </summary>
	internal unsafe static char* GetMessage2013(MessageId2013* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qgg()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2013. The value ClearStringBuffer leaves in the slot takes precedence over
	/// pDefaultString.
	/// </summary>
	internal unsafe static MessageId2013* SetMessageDefault2013(MessageId2013* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qgg();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2013U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2012 via qgh.
	/// </summary>
	internal unsafe static char* GetMessage2012(MessageId2012* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qgh()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2012 under the same conditions.
	/// </summary>
	internal unsafe static MessageId2012* SetMessageDefault2012(MessageId2012* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qgh();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2012U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2011 via qgi.
	/// </summary>
	internal unsafe static char* GetMessage2011(MessageId2011* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qgi()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2011. ClearStringBuffer is called with 2011U and the slot address.
	/// </summary>
	internal unsafe static MessageId2011* SetMessageDefault2011(MessageId2011* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qgi();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2011U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2045 via qgj. The odd numbers from 2045 down to 2033 follow here with their own
	/// accessors.
	/// </summary>
	internal unsafe static char* GetMessage2045(MessageId2045* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qgj()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2045 under the check, clear, re-check, store order.
	/// </summary>
	internal unsafe static MessageId2045* SetMessageDefault2045(MessageId2045* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qgj();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2045U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2043 via qgk.
	/// </summary>
	internal unsafe static char* GetMessage2043(MessageId2043* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qgk()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2043, leaving any stored address in place.
	/// </summary>
	internal unsafe static MessageId2043* SetMessageDefault2043(MessageId2043* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qgk();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2043U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2041 via qgl.
	/// </summary>
	internal unsafe static char* GetMessage2041(MessageId2041* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qgl()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2041 under the same conditions.
	/// </summary>
	internal unsafe static MessageId2041* SetMessageDefault2041(MessageId2041* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qgl();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2041U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2039 via qgm.
	/// </summary>
	internal unsafe static char* GetMessage2039(MessageId2039* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qgm()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2039. The slot is read up to twice before SetStringValue may run.
	/// </summary>
	internal unsafe static MessageId2039* SetMessageDefault2039(MessageId2039* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qgm();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2039U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2037 via qgn.
	/// </summary>
	internal unsafe static char* GetMessage2037(MessageId2037* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qgn()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2037 under the same conditions.
	/// </summary>
	internal unsafe static MessageId2037* SetMessageDefault2037(MessageId2037* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qgn();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2037U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2035 via qgo.
	/// </summary>
	internal unsafe static char* GetMessage2035(MessageId2035* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qgo()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2035. It returns id with no write when the slot is non-zero on entry.
	/// </summary>
	internal unsafe static MessageId2035* SetMessageDefault2035(MessageId2035* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qgo();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2035U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2033 via qgp.
	/// </summary>
	internal unsafe static char* GetMessage2033(MessageId2033* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qgp()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2033, passing 2033U to ClearStringBuffer.
	/// </summary>
	internal unsafe static MessageId2033* SetMessageDefault2033(MessageId2033* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qgp();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2033U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2010 via qgq. The numbers 2010 down to 2000 follow in descending order.
	/// </summary>
	internal unsafe static char* GetMessage2010(MessageId2010* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qgq()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2010 under the same conditions.
	/// </summary>
	internal unsafe static MessageId2010* SetMessageDefault2010(MessageId2010* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qgq();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2010U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2009 via qgr.
	/// </summary>
	internal unsafe static char* GetMessage2009(MessageId2009* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qgr()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2009. The stored default is reached later through GetMessage2009, which reads
	/// the same qgr slot.
	/// </summary>
	internal unsafe static MessageId2009* SetMessageDefault2009(MessageId2009* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qgr();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2009U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2008 via qgs.
	/// </summary>
	internal unsafe static char* GetMessage2008(MessageId2008* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qgs()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2008 under the same conditions.
	/// </summary>
	internal unsafe static MessageId2008* SetMessageDefault2008(MessageId2008* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qgs();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2008U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2007 via qgt.
	/// </summary>
	internal unsafe static char* GetMessage2007(MessageId2007* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qgt()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2007, written only into a slot still zero after ClearStringBuffer(2007U, ...).
	/// </summary>
	internal unsafe static MessageId2007* SetMessageDefault2007(MessageId2007* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qgt();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2007U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2006 via qgu.
	/// </summary>
	internal unsafe static char* GetMessage2006(MessageId2006* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qgu()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2006 under the same conditions.
	/// </summary>
	internal unsafe static MessageId2006* SetMessageDefault2006(MessageId2006* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qgu();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2006U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2005 via qgv.
	/// </summary>
	internal unsafe static char* GetMessage2005(MessageId2005* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qgv()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2005. Calling it for a filled slot is a no-op apart from returning id.
	/// </summary>
	internal unsafe static MessageId2005* SetMessageDefault2005(MessageId2005* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qgv();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2005U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2004 via qgw.
	/// </summary>
	internal unsafe static char* GetMessage2004(MessageId2004* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qgw()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2004 under the same conditions.
	/// </summary>
	internal unsafe static MessageId2004* SetMessageDefault2004(MessageId2004* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qgw();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2004U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2003 via qgx.
	/// </summary>
	internal unsafe static char* GetMessage2003(MessageId2003* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qgx()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2003 under the same two-test order.
	/// </summary>
	internal unsafe static MessageId2003* SetMessageDefault2003(MessageId2003* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qgx();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2003U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2002 via qgy.
	/// </summary>
	internal unsafe static char* GetMessage2002(MessageId2002* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qgy()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2002 under the same conditions.
	/// </summary>
	internal unsafe static MessageId2002* SetMessageDefault2002(MessageId2002* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qgy();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2002U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2001 via qgz.
	/// </summary>
	internal unsafe static char* GetMessage2001(MessageId2001* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qgz()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2001. It calls ClearStringBuffer(2001U, ...) only for an empty slot.
	/// </summary>
	internal unsafe static MessageId2001* SetMessageDefault2001(MessageId2001* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qgz();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2001U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2000 via qha, the lowest number in the 2000 range here.
	/// </summary>
	internal unsafe static char* GetMessage2000(MessageId2000* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qha()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2000 under the same conditions.
	/// </summary>
	internal unsafe static MessageId2000* SetMessageDefault2000(MessageId2000* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qha();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2000U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Treats the first eight bytes at objectId as an address and returns it as the stub pointer,
	/// with no null test. An id whose first eight bytes are zero gives a null stub.
	/// </summary>
	internal unsafe static TbDbStub* GetStub(TbDbObjectId* objectId)
	{
		TbDbStub* result = (TbDbStub*)(*(long*)objectId);
		
		return result;
	}
	
	/// <summary>
	/// Overwrites the first eight bytes at objectId with the stub's address and returns objectId
	/// itself. GetStub on the same id afterwards returns this stub.
	/// </summary>
	internal unsafe static TbDbObjectId* SetStub(TbDbObjectId* objectId, TbDbStub* stub)
	{
		*(long*)objectId = (long)stub;
		TbDbObjectId* result = objectId;
		
		return result;
	}
	
	/// <summary>
	/// Returns the pointer produced by tsp(), with no check or caching in this method.
	/// </summary>
	internal unsafe static TbDbSymbolUtilities.Services* GetSymbolServices()
	{
		TbDbSymbolUtilities.Services* result;
		TbDbSymbolUtilities.Services* ptr = tsp();
		result = ptr;
		
		return result;
	}
	
	/// <summary>
	/// Forwards to GetSymbolServices, so both names go through the same tsp() call.
	/// </summary>
	internal unsafe static TbDbSymbolUtilities.Services* tbdbSymUtil()
	{
		TbDbSymbolUtilities.Services* result = GetSymbolServices();
		
		return result;
	}
	
	/// <summary>
	/// Getter for 2507 via qiw, with the same 64-bit read as the other messages.
	/// </summary>
	internal unsafe static char* GetMessage2507(MessageId2507* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qiw()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2507. An empty slot first goes through ClearStringBuffer(2507U, ...), and the
	/// default is used only if it stays empty.
	/// </summary>
	internal unsafe static MessageId2507* SetMessageDefault2507(MessageId2507* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qiw();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2507U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2607 via qjo. The 2603 to 2607 numbers use the qj and qk accessors.
	/// </summary>
	internal unsafe static char* GetMessage2607(MessageId2607* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qjo()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2607 under the same conditions.
	/// </summary>
	internal unsafe static MessageId2607* SetMessageDefault2607(MessageId2607* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qjo();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2607U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2606 via qjp.
	/// </summary>
	internal unsafe static char* GetMessage2606(MessageId2606* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qjp()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2606, leaving any stored address in place.
	/// </summary>
	internal unsafe static MessageId2606* SetMessageDefault2606(MessageId2606* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qjp();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2606U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2605 via qjq.
	/// </summary>
	internal unsafe static char* GetMessage2605(MessageId2605* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qjq()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2605 under the same conditions.
	/// </summary>
	internal unsafe static MessageId2605* SetMessageDefault2605(MessageId2605* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qjq();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2605U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2604 via qjr.
	/// </summary>
	internal unsafe static char* GetMessage2604(MessageId2604* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qjr()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2604. It returns id in every path.
	/// </summary>
	internal unsafe static MessageId2604* SetMessageDefault2604(MessageId2604* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qjr();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2604U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2557 via qjs.
	/// </summary>
	internal unsafe static char* GetMessage2557(MessageId2557* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qjs()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2557 under the same conditions.
	/// </summary>
	internal unsafe static MessageId2557* SetMessageDefault2557(MessageId2557* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qjs();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2557U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2515 via qjt.
	/// </summary>
	internal unsafe static char* GetMessage2515(MessageId2515* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qjt()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2515, with 2515U passed to ClearStringBuffer.
	/// </summary>
	internal unsafe static MessageId2515* SetMessageDefault2515(MessageId2515* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qjt();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2515U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2514 via qju.
	/// </summary>
	internal unsafe static char* GetMessage2514(MessageId2514* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qju()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2514 under the same conditions.
	/// </summary>
	internal unsafe static MessageId2514* SetMessageDefault2514(MessageId2514* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qju();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2514U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2513 via qjv.
	/// </summary>
	internal unsafe static char* GetMessage2513(MessageId2513* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qjv()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2513. The value ClearStringBuffer leaves in the slot takes precedence over the
	/// default.
	/// </summary>
	internal unsafe static MessageId2513* SetMessageDefault2513(MessageId2513* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qjv();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2513U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2603 via qks.
	/// </summary>
	internal unsafe static char* GetMessage2603(MessageId2603* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qks()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2603 under the same conditions.
	/// </summary>
	internal unsafe static MessageId2603* SetMessageDefault2603(MessageId2603* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qks();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2603U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2556 via qkt.
	/// </summary>
	internal unsafe static char* GetMessage2556(MessageId2556* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qkt()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2556, written only into a slot zero on both reads.
	/// </summary>
	internal unsafe static MessageId2556* SetMessageDefault2556(MessageId2556* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qkt();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2556U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2555 via qku.
	/// </summary>
	internal unsafe static char* GetMessage2555(MessageId2555* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qku()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2555 under the same conditions.
	/// </summary>
	internal unsafe static MessageId2555* SetMessageDefault2555(MessageId2555* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qku();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2555U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2554 via qkv.
	/// </summary>
	internal unsafe static char* GetMessage2554(MessageId2554* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qkv()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2554, which does nothing to a filled slot.
	/// </summary>
	internal unsafe static MessageId2554* SetMessageDefault2554(MessageId2554* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qkv();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2554U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2553 via qkw.
	/// </summary>
	internal unsafe static char* GetMessage2553(MessageId2553* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qkw()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2553 under the same conditions.
	/// </summary>
	internal unsafe static MessageId2553* SetMessageDefault2553(MessageId2553* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qkw();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2553U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2512 via qkx.
	/// </summary>
	internal unsafe static char* GetMessage2512(MessageId2512* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qkx()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2512, with ClearStringBuffer called with 2512U.
	/// </summary>
	internal unsafe static MessageId2512* SetMessageDefault2512(MessageId2512* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qkx();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2512U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2511 via qky.
	/// </summary>
	internal unsafe static char* GetMessage2511(MessageId2511* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qky()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2511 under the same conditions.
	/// </summary>
	internal unsafe static MessageId2511* SetMessageDefault2511(MessageId2511* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qky();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2511U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2510 via qlo.
	/// </summary>
	internal unsafe static char* GetMessage2510(MessageId2510* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qlo()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2510. It returns id after at most one ClearStringBuffer and one SetStringValue
	/// call.
	/// </summary>
	internal unsafe static MessageId2510* SetMessageDefault2510(MessageId2510* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qlo();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2510U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2509 via qlp.
	/// </summary>
	internal unsafe static char* GetMessage2509(MessageId2509* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qlp()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2509 under the same conditions.
	/// </summary>
	internal unsafe static MessageId2509* SetMessageDefault2509(MessageId2509* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qlp();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2509U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Getter for 2508 via qlq.
	/// </summary>
	internal unsafe static char* GetMessage2508(MessageId2508* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qlq()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 2508, written only into an empty slot.
	/// </summary>
	internal unsafe static MessageId2508* SetMessageDefault2508(MessageId2508* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qlq();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(2508U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Message 202 lies outside the 2000 to 2607 numbers used elsewhere here but follows the
	/// identical slot pattern through qlr.
	/// </summary>
	internal unsafe static char* GetMessage202(MessageId202* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qlr()));
		
		return result;
	}
	
	/// <summary>
	/// Default for 202. ClearStringBuffer gets 202U, and the default is stored only if the slot is
	/// zero before and after that call.
	/// </summary>
	internal unsafe static MessageId202* SetMessageDefault202(MessageId202* id, char* pDefaultString)
	{
		DefaultSlot* ptr = qlr();
		if (*(long*)GetStringSlot(ptr) == 0L)
		{
			ClearStringBuffer(202U, GetStringSlot(ptr));
			if (*(long*)GetStringSlot(ptr) == 0L)
			{
				SetStringValue(ptr, pDefaultString);
			}
		}
		return id;
	}
	
	/// <summary>
	/// Reads the qmk slot the same way as the numbered getters and returns a null pointer when that
	/// slot holds zero.
	/// </summary>
	internal unsafe static char* GetMessageUnnumbered(MessageIdUnnumbered* id)
	{
		char* result = (char*)(*(long*)GetStringSlot(qmk()));
		
		return result;
	}
}
