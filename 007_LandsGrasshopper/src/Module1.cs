/*
 * Gives managed code small unsafe helpers over native memory and over a set of numbered text
 * slots. Object ids, units values and entity arrays are handled as raw 64-bit words. Element
 * addresses are a stored base pointer plus index times 8, and ids are tested or cleared through
 * their first 8 bytes. Each numbered text resource has a getter that reads the char pointer held
 * in the first 8 bytes of a slot from its own accessor, and a setter that writes a default into
 * that same slot only while it holds null. InitWorkingDatabase saves a pointer into the caller's
 * struct before handing a new database to tqe, and ReleaseWorkingDatabase must later be called on
 * that same struct to hand the saved pointer back.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Has the EventHandler shape (sender, EventArgs), so it can be subscribed to any such event;
    /// neither argument is read, and it only starts a process for a fixed help address.
    /// </summary>
    internal static void OpenHelpPage(object sender, EventArgs e)
    {
        // There is no try/catch here, so any exception Process.Start throws propagates to the code
        // that raised the event.
        System.Diagnostics.Process.Start("http://www.product-help.example/info/grasshopper-components/help/");
    }

    /// <summary>
    /// Returns true for any argument, null included; the pointer is never dereferenced.
    /// </summary>
    internal static unsafe bool AlwaysTrue(GarlaViaApplication* application)
    {
        return true;
    }

    /// <summary>
    /// handle points to an 8-byte base address, and the result is that base plus index * 8, so
    /// index 3 gives base + 24. The multiplication is done in long, so a large int index does not
    /// wrap at 32 bits. Callers must keep index within the array, because the value is not
    /// range-checked here and a negative index yields an address before the base.
    /// </summary>
    internal static unsafe TbDbObjectId* GetObjectIdAt(NativeHandle* handle, int index)
    {
        return (TbDbObjectId*)(*(long*)handle + index * 8L);
    }

    internal static unsafe _GUID* ToGuid(TbDbUUID* uuid)
    {
        // This is a pointer cast, not a conversion: the result addresses the same memory as uuid,
        // so writing through it changes uuid, and the two types must share a layout.
        return (_GUID*)uuid;
    }

    internal static unsafe bool IsNullObjectId(TbDbObjectId* objectId)
    {
        // An id counts as null only when its whole first 64-bit word is zero; ClearObjectId
        // produces exactly that state.
        return *(long*)objectId == 0L;
    }

    /// <summary>
    /// Stores id truncated to 16 bits and zero-extended across the first 8 bytes, so any upper bits
    /// already in the slot are cleared. Example: id 70000 becomes 70000 - 65536 = 4464, and id -1
    /// becomes 65535. Returns value itself.
    /// </summary>
    internal static unsafe TbDb.UnitsValue* SetUnitsValue(TbDb.UnitsValue* value, int id)
    {
        *(ulong*)value = (ushort)id;
        return value;
    }

    /// <summary>
    /// Zeroes the first 8 bytes and returns the same pointer, after which IsNullObjectId on it
    /// returns true.
    /// </summary>
    internal static unsafe TbDbObjectId* ClearObjectId(TbDbObjectId* objectId)
    {
        *(long*)objectId = 0L;
        return objectId;
    }

    internal static unsafe void ReleaseEntities(EntityPointerArray* entities)
    {
        // Hands toc the 64-bit base address stored at entities, not the entities pointer itself;
        // GetEntityAt reads the same stored word.
        toc(*(long*)entities);
    }

    /// <summary>
    /// Uses the same addressing as GetObjectIdAt: the base is read from the first 8 bytes of
    /// entities, plus index * 8, so index 2 gives base + 16. The result is the address of the
    /// element, so the caller must dereference once more to reach the entity.
    /// </summary>
    internal static unsafe TbDbEntity** GetEntityAt(EntityPointerArray* entities, int index)
    {
        return (TbDbEntity**)(*(long*)entities + index * 8L);
    }

    /// <summary>
    /// Returns the char pointer held in the slot that pew() yields; it returns null while that slot
    /// is empty, so callers must handle null.
    /// </summary>
    internal static unsafe char* GetText2031(TextResource2031* resource)
    {
        return *GetStringSlot(pew());
    }

    /// <summary>
    /// Writes pDefaultString into the pew() slot only when the slot is null. An existing text is
    /// kept, and once the slot is set, later calls with other defaults change nothing. Returns the
    /// resource pointer it was given.
    /// </summary>
    internal static unsafe TextResource2031* SetTextIfEmpty2031(TextResource2031* resource, char* pDefaultString)
    {
        // The slot is fetched once and reused, so the test, the clear and the write all act on one
        // address.
        DefaultSlot* slot = pew();
        if (*GetStringSlot(slot) == null)
        {
            // Passes the resource id 2031 and the slot address; ClearStringBuffer writes null
            // there and returns false, and that result is ignored.
            ClearStringBuffer(2031u, GetStringSlot(slot));
            // The slot is read again after ClearStringBuffer has written to it, and the default is
            // stored only if the slot is still null at that point.
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// GetText2404 and SetTextIfEmpty2404 share the slot from pex(), and the setter follows the
    /// SetTextIfEmpty2031 steps with id 2404. In every pair the id is written literally in the
    /// setter and is not derived from the accessor, so changing one leaves the other as it is.
    /// </summary>
    internal static unsafe char* GetText2404(TextResource2404* resource)
    {
        return *GetStringSlot(pex());
    }

    internal static unsafe TextResource2404* SetTextIfEmpty2404(TextResource2404* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pex();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(2404u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair works on the pey() slot, and its setter passes 2403 to ClearStringBuffer.
    /// </summary>
    internal static unsafe char* GetText2403(TextResource2403* resource)
    {
        return *GetStringSlot(pey());
    }

    internal static unsafe TextResource2403* SetTextIfEmpty2403(TextResource2403* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pey();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(2403u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This getter and setter use the pez() slot, and the setter's id is 2402.
    /// </summary>
    internal static unsafe char* GetText2402(TextResource2402* resource)
    {
        return *GetStringSlot(pez());
    }

    internal static unsafe TextResource2402* SetTextIfEmpty2402(TextResource2402* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pez();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(2402u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// The pfa() slot backs this pair; it is filled with the default only while null, under id
    /// 2401.
    /// </summary>
    internal static unsafe char* GetText2401(TextResource2401* resource)
    {
        return *GetStringSlot(pfa());
    }

    internal static unsafe TextResource2401* SetTextIfEmpty2401(TextResource2401* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pfa();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(2401u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the slot from pfb(), and its setter passes id 2400.
    /// </summary>
    internal static unsafe char* GetText2400(TextResource2400* resource)
    {
        return *GetStringSlot(pfb());
    }

    internal static unsafe TextResource2400* SetTextIfEmpty2400(TextResource2400* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pfb();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(2400u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This getter reads the pfc() slot, and the setter below fills it if empty, passing 2201.
    /// </summary>
    internal static unsafe char* GetText2201(TextResource2201* resource)
    {
        return *GetStringSlot(pfc());
    }

    internal static unsafe TextResource2201* SetTextIfEmpty2201(TextResource2201* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pfc();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(2201u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the pfd() slot with id 2200 in the setter.
    /// </summary>
    internal static unsafe char* GetText2200(TextResource2200* resource)
    {
        return *GetStringSlot(pfd());
    }

    internal static unsafe TextResource2200* SetTextIfEmpty2200(TextResource2200* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pfd();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(2200u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair shares the pfe() slot, and its setter passes id 2032.
    /// </summary>
    internal static unsafe char* GetText2032(TextResource2032* resource)
    {
        return *GetStringSlot(pfe());
    }

    internal static unsafe TextResource2032* SetTextIfEmpty2032(TextResource2032* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pfe();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(2032u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// The pff() slot backs this pair, and the setter's id is 100.
    /// </summary>
    internal static unsafe char* GetText100(TextResource100* resource)
    {
        return *GetStringSlot(pff());
    }

    internal static unsafe TextResource100* SetTextIfEmpty100(TextResource100* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pff();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(100u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the pfg() slot, and the setter passes 2030.
    /// </summary>
    internal static unsafe char* GetText2030(TextResource2030* resource)
    {
        return *GetStringSlot(pfg());
    }

    internal static unsafe TextResource2030* SetTextIfEmpty2030(TextResource2030* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pfg();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(2030u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This getter and setter use the slot from pfh(), with id 2029.
    /// </summary>
    internal static unsafe char* GetText2029(TextResource2029* resource)
    {
        return *GetStringSlot(pfh());
    }

    internal static unsafe TextResource2029* SetTextIfEmpty2029(TextResource2029* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pfh();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(2029u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the pfi() slot, and the setter passes id 2028.
    /// </summary>
    internal static unsafe char* GetText2028(TextResource2028* resource)
    {
        return *GetStringSlot(pfi());
    }

    internal static unsafe TextResource2028* SetTextIfEmpty2028(TextResource2028* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pfi();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(2028u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This is a reinterpretation with no offset: a slot's text pointer lives in its first 8 bytes,
    /// and every GetTextN and SetTextIfEmptyN reads or tests it through this method.
    /// </summary>
    internal static unsafe char** GetStringSlot(DefaultSlot* slot)
    {
        return (char**)slot;
    }

    /// <summary>
    /// Forwards input and the slot address, viewed as char**, to tbutUpdString, and writes no
    /// string itself.
    /// </summary>
    internal static unsafe void SetStringValue(DefaultSlot* slot, char* input)
    {
        tbutUpdString(input, (char**)slot);
    }

    /// <summary>
    /// Passes the slot address, as char**, through tbutDelString on to tbutDelBuffer.
    /// </summary>
    internal static unsafe void FreeStringSlot(DefaultSlot* slot)
    {
        tbutDelString((char**)slot);
    }

    /// <summary>
    /// Zeroes the stored pointer without passing it anywhere. Afterwards GetStringSlot reads null,
    /// so the next SetTextIfEmptyN on this slot takes its fill path.
    /// </summary>
    internal static unsafe DefaultSlot* ResetStringSlot(DefaultSlot* slot)
    {
        *(long*)slot = 0L;
        return slot;
    }

    internal static unsafe void tbutDelString(char** pString)
    {
        // This is only a cast of the same address to void**; no string handling happens here.
        tbutDelBuffer((void**)pString);
    }

    /// <summary>
    /// Sets *pBuffer to null and returns false. The result does not depend on id, so 2031 and 100
    /// give the same null write and the same false.
    /// </summary>
    internal static unsafe bool ClearStringBuffer(uint id, char** pBuffer)
    {
        *pBuffer = null;
        return false;
    }

    /// <summary>
    /// This pair uses the pgx() slot, and the setter passes id 652.
    /// </summary>
    internal static unsafe char* GetText652(TextResource652* resource)
    {
        return *GetStringSlot(pgx());
    }

    internal static unsafe TextResource652* SetTextIfEmpty652(TextResource652* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pgx();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(652u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// The pgy() slot backs this getter and its setter, with id 662.
    /// </summary>
    internal static unsafe char* GetText662(TextResource662* resource)
    {
        return *GetStringSlot(pgy());
    }

    internal static unsafe TextResource662* SetTextIfEmpty662(TextResource662* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pgy();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(662u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the slot from pgz(), and the setter's id is 651.
    /// </summary>
    internal static unsafe char* GetText651(TextResource651* resource)
    {
        return *GetStringSlot(pgz());
    }

    internal static unsafe TextResource651* SetTextIfEmpty651(TextResource651* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pgz();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(651u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair reads and fills the pha() slot, with id 602 in the setter.
    /// </summary>
    internal static unsafe char* GetText602(TextResource602* resource)
    {
        return *GetStringSlot(pha());
    }

    internal static unsafe TextResource602* SetTextIfEmpty602(TextResource602* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pha();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(602u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the phb() slot, and the setter passes 550.
    /// </summary>
    internal static unsafe char* GetText550(TextResource550* resource)
    {
        return *GetStringSlot(phb());
    }

    internal static unsafe TextResource550* SetTextIfEmpty550(TextResource550* resource, char* pDefaultString)
    {
        DefaultSlot* slot = phb();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(550u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This getter and setter share the phc() slot, with id 558.
    /// </summary>
    internal static unsafe char* GetText558(TextResource558* resource)
    {
        return *GetStringSlot(phc());
    }

    internal static unsafe TextResource558* SetTextIfEmpty558(TextResource558* resource, char* pDefaultString)
    {
        DefaultSlot* slot = phc();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(558u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the phd() slot, and its setter passes id 557.
    /// </summary>
    internal static unsafe char* GetText557(TextResource557* resource)
    {
        return *GetStringSlot(phd());
    }

    internal static unsafe TextResource557* SetTextIfEmpty557(TextResource557* resource, char* pDefaultString)
    {
        DefaultSlot* slot = phd();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(557u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// The phe() slot backs this pair, and the setter passes 556.
    /// </summary>
    internal static unsafe char* GetText556(TextResource556* resource)
    {
        return *GetStringSlot(phe());
    }

    internal static unsafe TextResource556* SetTextIfEmpty556(TextResource556* resource, char* pDefaultString)
    {
        DefaultSlot* slot = phe();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(556u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the slot from phz(), with id 101 in the setter.
    /// </summary>
    internal static unsafe char* GetText101(TextResource101* resource)
    {
        return *GetStringSlot(phz());
    }

    internal static unsafe TextResource101* SetTextIfEmpty101(TextResource101* resource, char* pDefaultString)
    {
        DefaultSlot* slot = phz();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(101u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair reads and fills the pia() slot, and the setter's id is 650.
    /// </summary>
    internal static unsafe char* GetText650(TextResource650* resource)
    {
        return *GetStringSlot(pia());
    }

    internal static unsafe TextResource650* SetTextIfEmpty650(TextResource650* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pia();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(650u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the pib() slot, and the setter passes 601.
    /// </summary>
    internal static unsafe char* GetText601(TextResource601* resource)
    {
        return *GetStringSlot(pib());
    }

    internal static unsafe TextResource601* SetTextIfEmpty601(TextResource601* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pib();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(601u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// The pic() slot backs this getter and setter, with id 600.
    /// </summary>
    internal static unsafe char* GetText600(TextResource600* resource)
    {
        return *GetStringSlot(pic());
    }

    internal static unsafe TextResource600* SetTextIfEmpty600(TextResource600* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pic();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(600u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the pid() slot, and its setter passes id 555.
    /// </summary>
    internal static unsafe char* GetText555(TextResource555* resource)
    {
        return *GetStringSlot(pid());
    }

    internal static unsafe TextResource555* SetTextIfEmpty555(TextResource555* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pid();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(555u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the slot from pie(), with id 551 in the setter.
    /// </summary>
    internal static unsafe char* GetText551(TextResource551* resource)
    {
        return *GetStringSlot(pie());
    }

    internal static unsafe TextResource551* SetTextIfEmpty551(TextResource551* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pie();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(551u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// Passes p to tpv unchanged, with no null check first, so behavior on a null p depends on tpv.
    /// </summary>
    internal static unsafe void FreeMemory(void* p)
    {
        tpv(p);
    }

    /// <summary>
    /// Returns tpw's result as is; if tpw returns null, that null reaches the caller unchecked.
    /// </summary>
    internal static unsafe void* AllocateMemory(ulong size)
    {
        void* memory = tpw(size);
        return memory;
    }

    /// <summary>
    /// This pair uses the pip() slot, and the setter passes id 559.
    /// </summary>
    internal static unsafe char* GetText559(TextResource559* resource)
    {
        return *GetStringSlot(pip());
    }

    internal static unsafe TextResource559* SetTextIfEmpty559(TextResource559* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pip();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(559u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// The pjr() slot backs this pair, and its setter passes 661.
    /// </summary>
    internal static unsafe char* GetText661(TextResource661* resource)
    {
        return *GetStringSlot(pjr());
    }

    internal static unsafe TextResource661* SetTextIfEmpty661(TextResource661* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pjr();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(661u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the slot from pjs(), with id 660.
    /// </summary>
    internal static unsafe char* GetText660(TextResource660* resource)
    {
        return *GetStringSlot(pjs());
    }

    internal static unsafe TextResource660* SetTextIfEmpty660(TextResource660* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pjs();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(660u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This getter and setter share the pjt() slot, and the setter's id is 659.
    /// </summary>
    internal static unsafe char* GetText659(TextResource659* resource)
    {
        return *GetStringSlot(pjt());
    }

    internal static unsafe TextResource659* SetTextIfEmpty659(TextResource659* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pjt();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(659u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the pju() slot, and the setter passes 658.
    /// </summary>
    internal static unsafe char* GetText658(TextResource658* resource)
    {
        return *GetStringSlot(pju());
    }

    internal static unsafe TextResource658* SetTextIfEmpty658(TextResource658* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pju();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(658u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair reads and fills the pjv() slot, with id 657.
    /// </summary>
    internal static unsafe char* GetText657(TextResource657* resource)
    {
        return *GetStringSlot(pjv());
    }

    internal static unsafe TextResource657* SetTextIfEmpty657(TextResource657* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pjv();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(657u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the pjw() slot, and its setter passes id 656.
    /// </summary>
    internal static unsafe char* GetText656(TextResource656* resource)
    {
        return *GetStringSlot(pjw());
    }

    internal static unsafe TextResource656* SetTextIfEmpty656(TextResource656* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pjw();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(656u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// The pjx() slot backs this pair, with id 655 in the setter.
    /// </summary>
    internal static unsafe char* GetText655(TextResource655* resource)
    {
        return *GetStringSlot(pjx());
    }

    internal static unsafe TextResource655* SetTextIfEmpty655(TextResource655* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pjx();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(655u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the slot from pjy(), and the setter passes 663.
    /// </summary>
    internal static unsafe char* GetText663(TextResource663* resource)
    {
        return *GetStringSlot(pjy());
    }

    internal static unsafe TextResource663* SetTextIfEmpty663(TextResource663* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pjy();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(663u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the pjz() slot, and the setter's id is 654.
    /// </summary>
    internal static unsafe char* GetText654(TextResource654* resource)
    {
        return *GetStringSlot(pjz());
    }

    internal static unsafe TextResource654* SetTextIfEmpty654(TextResource654* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pjz();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(654u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This getter and setter share the pka() slot, with id 611.
    /// </summary>
    internal static unsafe char* GetText611(TextResource611* resource)
    {
        return *GetStringSlot(pka());
    }

    internal static unsafe TextResource611* SetTextIfEmpty611(TextResource611* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pka();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(611u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the pkb() slot, and its setter passes 564.
    /// </summary>
    internal static unsafe char* GetText564(TextResource564* resource)
    {
        return *GetStringSlot(pkb());
    }

    internal static unsafe TextResource564* SetTextIfEmpty564(TextResource564* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pkb();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(564u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// The pkc() slot backs this pair, and the setter passes id 563.
    /// </summary>
    internal static unsafe char* GetText563(TextResource563* resource)
    {
        return *GetStringSlot(pkc());
    }

    internal static unsafe TextResource563* SetTextIfEmpty563(TextResource563* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pkc();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(563u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the slot from pkd(), with id 562.
    /// </summary>
    internal static unsafe char* GetText562(TextResource562* resource)
    {
        return *GetStringSlot(pkd());
    }

    internal static unsafe TextResource562* SetTextIfEmpty562(TextResource562* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pkd();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(562u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the pmb() slot, and the setter passes 653.
    /// </summary>
    internal static unsafe char* GetText653(TextResource653* resource)
    {
        return *GetStringSlot(pmb());
    }

    internal static unsafe TextResource653* SetTextIfEmpty653(TextResource653* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pmb();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(653u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair reads and fills the pmc() slot, and the setter's id is 610.
    /// </summary>
    internal static unsafe char* GetText610(TextResource610* resource)
    {
        return *GetStringSlot(pmc());
    }

    internal static unsafe TextResource610* SetTextIfEmpty610(TextResource610* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pmc();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(610u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the pmd() slot, with id 609 in the setter.
    /// </summary>
    internal static unsafe char* GetText609(TextResource609* resource)
    {
        return *GetStringSlot(pmd());
    }

    internal static unsafe TextResource609* SetTextIfEmpty609(TextResource609* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pmd();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(609u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// The pme() slot backs this getter and setter, and the setter passes 122.
    /// </summary>
    internal static unsafe char* GetText122(TextResource122* resource)
    {
        return *GetStringSlot(pme());
    }

    internal static unsafe TextResource122* SetTextIfEmpty122(TextResource122* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pme();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(122u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the pmf() slot, and its setter passes id 121.
    /// </summary>
    internal static unsafe char* GetText121(TextResource121* resource)
    {
        return *GetStringSlot(pmf());
    }

    internal static unsafe TextResource121* SetTextIfEmpty121(TextResource121* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pmf();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(121u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the slot from pmg(), with id 120.
    /// </summary>
    internal static unsafe char* GetText120(TextResource120* resource)
    {
        return *GetStringSlot(pmg());
    }

    internal static unsafe TextResource120* SetTextIfEmpty120(TextResource120* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pmg();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(120u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the pmh() slot, and the setter passes 119.
    /// </summary>
    internal static unsafe char* GetText119(TextResource119* resource)
    {
        return *GetStringSlot(pmh());
    }

    internal static unsafe TextResource119* SetTextIfEmpty119(TextResource119* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pmh();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(119u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This getter and setter share the pmi() slot, with id 608.
    /// </summary>
    internal static unsafe char* GetText608(TextResource608* resource)
    {
        return *GetStringSlot(pmi());
    }

    internal static unsafe TextResource608* SetTextIfEmpty608(TextResource608* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pmi();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(608u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the pmj() slot, and the setter's id is 607.
    /// </summary>
    internal static unsafe char* GetText607(TextResource607* resource)
    {
        return *GetStringSlot(pmj());
    }

    internal static unsafe TextResource607* SetTextIfEmpty607(TextResource607* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pmj();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(607u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// The pmk() slot backs this pair, and its setter passes 606.
    /// </summary>
    internal static unsafe char* GetText606(TextResource606* resource)
    {
        return *GetStringSlot(pmk());
    }

    internal static unsafe TextResource606* SetTextIfEmpty606(TextResource606* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pmk();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(606u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the slot from pml(), with id 605 in the setter.
    /// </summary>
    internal static unsafe char* GetText605(TextResource605* resource)
    {
        return *GetStringSlot(pml());
    }

    internal static unsafe TextResource605* SetTextIfEmpty605(TextResource605* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pml();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(605u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair reads and fills the pmm() slot, and the setter passes 604.
    /// </summary>
    internal static unsafe char* GetText604(TextResource604* resource)
    {
        return *GetStringSlot(pmm());
    }

    internal static unsafe TextResource604* SetTextIfEmpty604(TextResource604* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pmm();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(604u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the pmn() slot, with id 129.
    /// </summary>
    internal static unsafe char* GetText129(TextResource129* resource)
    {
        return *GetStringSlot(pmn());
    }

    internal static unsafe TextResource129* SetTextIfEmpty129(TextResource129* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pmn();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(129u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the pmo() slot, and its setter passes id 128.
    /// </summary>
    internal static unsafe char* GetText128(TextResource128* resource)
    {
        return *GetStringSlot(pmo());
    }

    internal static unsafe TextResource128* SetTextIfEmpty128(TextResource128* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pmo();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(128u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// The pmp() slot backs this pair, and the setter's id is 612.
    /// </summary>
    internal static unsafe char* GetText612(TextResource612* resource)
    {
        return *GetStringSlot(pmp());
    }

    internal static unsafe TextResource612* SetTextIfEmpty612(TextResource612* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pmp();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(612u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the slot from pmq(), and the setter passes 603.
    /// </summary>
    internal static unsafe char* GetText603(TextResource603* resource)
    {
        return *GetStringSlot(pmq());
    }

    internal static unsafe TextResource603* SetTextIfEmpty603(TextResource603* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pmq();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(603u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This getter and setter share the pms() slot, with id 561.
    /// </summary>
    internal static unsafe char* GetText561(TextResource561* resource)
    {
        return *GetStringSlot(pms());
    }

    internal static unsafe TextResource561* SetTextIfEmpty561(TextResource561* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pms();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(561u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the pmt() slot, and its setter passes 560.
    /// </summary>
    internal static unsafe char* GetText560(TextResource560* resource)
    {
        return *GetStringSlot(pmt());
    }

    internal static unsafe TextResource560* SetTextIfEmpty560(TextResource560* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pmt();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(560u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the pnw() slot, with id 554 in the setter.
    /// </summary>
    internal static unsafe char* GetText554(TextResource554* resource)
    {
        return *GetStringSlot(pnw());
    }

    internal static unsafe TextResource554* SetTextIfEmpty554(TextResource554* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pnw();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(554u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair reads and fills the pnx() slot, and the setter passes id 553.
    /// </summary>
    internal static unsafe char* GetText553(TextResource553* resource)
    {
        return *GetStringSlot(pnx());
    }

    internal static unsafe TextResource553* SetTextIfEmpty553(TextResource553* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pnx();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(553u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// The pny() slot backs this pair, and the setter's id is 103.
    /// </summary>
    internal static unsafe char* GetText103(TextResource103* resource)
    {
        return *GetStringSlot(pny());
    }

    internal static unsafe TextResource103* SetTextIfEmpty103(TextResource103* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pny();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(103u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the slot from pnz(), and its setter passes 102.
    /// </summary>
    internal static unsafe char* GetText102(TextResource102* resource)
    {
        return *GetStringSlot(pnz());
    }

    internal static unsafe TextResource102* SetTextIfEmpty102(TextResource102* resource, char* pDefaultString)
    {
        DefaultSlot* slot = pnz();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(102u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// This pair uses the poa() slot, with id 552 in the setter.
    /// </summary>
    internal static unsafe char* GetText552(TextResource552* resource)
    {
        return *GetStringSlot(poa());
    }

    internal static unsafe TextResource552* SetTextIfEmpty552(TextResource552* resource, char* pDefaultString)
    {
        DefaultSlot* slot = poa();
        if (*GetStringSlot(slot) == null)
        {
            ClearStringBuffer(552u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null)
            {
                SetStringValue(slot, pDefaultString);
            }
        }
        return resource;
    }

    /// <summary>
    /// Saves the pointer that pgb yields for the host services into the first 8 bytes of
    /// workingDatabase, then passes pDatabase to tqe. The save must come first, because swapping
    /// the two steps would record what pgb yields after tqe has run. Returns workingDatabase, which
    /// is the struct ReleaseWorkingDatabase expects.
    /// </summary>
    internal static unsafe Lands.Grasshopper.Types.TbDbWorkingDatabase* InitWorkingDatabase(Lands.Grasshopper.Types.TbDbWorkingDatabase* workingDatabase, TbDbDatabase* pDatabase)
    {
        *(TbDbDatabase**)workingDatabase = pgb(tbdbHostApplicationServices());
        tqe(tbdbHostApplicationServices(), pDatabase);
        return workingDatabase;
    }

    /// <summary>
    /// Undoes InitWorkingDatabase by giving the saved pointer back to tqe. It must receive the same
    /// struct that InitWorkingDatabase filled; on an untouched struct, tqe gets whatever those
    /// first 8 bytes hold.
    /// </summary>
    internal static unsafe void ReleaseWorkingDatabase(Lands.Grasshopper.Types.TbDbWorkingDatabase* workingDatabase)
    {
        // The services pointer is fetched again here rather than kept from InitWorkingDatabase.
        TbDbHostApplicationServices* services = tbdbHostApplicationServices();
        TbDbDatabase* previousDatabase = *(TbDbDatabase**)workingDatabase;
        tqe(services, previousDatabase);
    }

    internal static unsafe TbRxClassDetailsPE* GetClassDetailsPE(TbRxClass* pClass)
    {
        // tpy() is evaluated after pClass is read, and both go to tpz; the result is cast to
        // TbRxClassDetailsPE* without a null check.
        return (TbRxClassDetailsPE*)tpz(pClass, tpy());
    }

    /// <summary>
    /// This is an identity function that returns the same pointer it received.
    /// </summary>
    internal static unsafe TbDbEntity** GetEntityPointer(TbDbEntity** value)
    {
        return value;
    }

    /// <summary>
    /// Compares the pointed-to ints and returns a pointer, not a value, and left wins a tie.
    /// Example: 3 against 7 returns right, and 5 against 5 returns left.
    /// </summary>
    internal static unsafe int* MaxPointer(int* left, int* right)
    {
        return *left < *right ? right : left;
    }

    internal static unsafe void MoveEntityPointers(TbDbEntity** pDest, ulong nBufLen, TbDbEntity** pSource, ulong nCount)
    {
        // memmove allows the source and destination ranges to overlap. The byte count comes only
        // from nCount, so 4 entity pointers move 32 bytes, and nBufLen does not limit it, so pDest
        // must hold at least nCount pointers.
        memmove((void*)pDest, (void*)pSource, nCount * 8ul);
    }

    internal static unsafe void CopyEntityPointers(TbDbEntity** pDest, ulong nBufLen, TbDbEntity** pSource, ulong nCount)
    {
        // Copies the same byte count as MoveEntityPointers but through memcpy, so the two ranges
        // must not overlap; use MoveEntityPointers when they might.
        memcpy((void*)pDest, (void*)pSource, nCount * 8ul);
    }

    /// <summary>
    /// Unlike the numbered getters, this takes an unnumbered resource type. It reads the first 8
    /// bytes of the slot ppk() returns and yields null when that slot is empty.
    /// </summary>
    internal static unsafe char* GetText(TextResource* resource)
    {
        return *GetStringSlot(ppk());
    }
}
