internal partial class Module1
{
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
  [global::System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void delete(void* p0, ulong p1);

  /// <summary>
  /// Fills in a string default for the DefaultSlot that rvo returns, and only when that slot's
  /// string field is null. The default is a fallback: the field is tested, ClearStringBuffer is
  /// called on it, and the field is tested again before pDefaultString is stored. e is returned
  /// unchanged. A second call is harmless, because a non-null field makes it skip both inner steps.
  /// </summary>
  internal static unsafe DefaultSlotAae* EnsureDefaultSlotAae(DefaultSlotAae* e, char* pDefaultString)
  {
    // The slot is looked up again on every call, so a change that rvo's slot sees between calls is
    // picked up here.
    DefaultSlot* lhs = rvo();
    // GetStringSlot gives the address of the slot's string field, and the dereference reads the
    // pointer stored there. If that pointer is already non-null, the method returns at once and no
    // other call is made.
    if (*GetStringSlot(lhs) == null)
    {
      // ClearStringBuffer gets the field's address with the constant 1357. Since it has that
      // address, it is able to write the field, which is why the field is tested again right after
      // it returns.
      ClearStringBuffer(1357u, GetStringSlot(lhs));
      // Second null test. If ClearStringBuffer left a pointer in the field, pDefaultString is
      // ignored; the default is stored only when both tests see null.
      if (*GetStringSlot(lhs) == null)
      {
        // The default is stored by passing the slot itself to SetStringValue, not the field
        // address used by the two tests.
        SetStringValue(lhs, pDefaultString);
      }
    }
    // The same e comes back whichever path ran, so a caller cannot tell from the result whether
    // the default was stored.
    return e;
  }

  /// <summary>
  /// Returns the pointer now held in the string field of the slot from rvp. The characters are not
  /// copied, so the result points into whatever storage the field refers to, and it may be null
  /// when no string has been set.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAaf(DefaultSlotAaf* e)
  {
    // Uses the same accessor as EnsureDefaultSlotAaf below, so a default stored there is what this
    // read returns.
    var lhs = rvp();
    // A single read of the field; the slot pointer from rvp is used as is and must be valid.
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Same three steps as the Aae method, applied to rvp's slot with the constant 1356. Example: the
  /// field is null and ClearStringBuffer leaves it null, so pDefaultString is stored, and
  /// ReadDefaultSlotAaf then returns that pointer.
  /// </summary>
  internal static unsafe DefaultSlotAaf* EnsureDefaultSlotAaf(DefaultSlotAaf* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rvp();
    if (*GetStringSlot(lhs) == null)
    {
      // The constant here is 1356, one less than the Aae method passes; nothing else in the steps
      // differs.
      ClearStringBuffer(1356u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        // This line is reached only when the null test before ClearStringBuffer and the null test
        // after it both succeed.
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for the slot from rvq; it returns null until something has stored a string in that
  /// field.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAag(DefaultSlotAag* e)
  {
    var lhs = rvq();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Default-filling step for rvq's slot, with the constant 1355. The reader above sees the result
  /// on its next call.
  /// </summary>
  internal static unsafe DefaultSlotAag* EnsureDefaultSlotAag(DefaultSlotAag* e, char* pDefaultString)
  {
    // rvq is called again here, not reused from the reader, so the two methods can be called in
    // either order.
    DefaultSlot* lhs = rvq();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1355u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Returns the current string pointer of rvr's slot, with no fallback when it is null.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAah(DefaultSlotAah* e)
  {
    var lhs = rvr();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// For rvr's slot: a non-null field returns at once; otherwise ClearStringBuffer(1354) runs, and
  /// the default is stored only if the field is still null.
  /// </summary>
  internal static unsafe DefaultSlotAah* EnsureDefaultSlotAah(DefaultSlotAah* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rvr();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1354u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reads rvs's string field directly; call EnsureDefaultSlotAai first if a null result is not
  /// acceptable.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAai(DefaultSlotAai* e)
  {
    var lhs = rvs();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Writes pDefaultString into rvs's slot only as a last resort after ClearStringBuffer(1353) has
  /// had its chance at the field.
  /// </summary>
  internal static unsafe DefaultSlotAai* EnsureDefaultSlotAai(DefaultSlotAai* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rvs();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1353u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Returns the raw pointer from rvt's slot. Later writes to the field do not change a pointer
  /// that was already returned.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAaj(DefaultSlotAaj* e)
  {
    var lhs = rvt();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// rvt's slot, constant 1352. Calling this twice with different defaults keeps the first one,
  /// since the field is no longer null on the second call.
  /// </summary>
  internal static unsafe DefaultSlotAaj* EnsureDefaultSlotAaj(DefaultSlotAaj* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rvt();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1352u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader paired with EnsureDefaultSlotAak; both go through rvu.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAak(DefaultSlotAak* e)
  {
    var lhs = rvu();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Fills rvu's slot after ClearStringBuffer(1351) if the field is still empty.
  /// </summary>
  internal static unsafe DefaultSlotAak* EnsureDefaultSlotAak(DefaultSlotAak* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rvu();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1351u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reads the string field of rvv's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAal(DefaultSlotAal* e)
  {
    var lhs = rvv();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Makes sure rvv's slot has a string; 1350 is the last of the run of constants that falls by one
  /// per method from 1357.
  /// </summary>
  internal static unsafe DefaultSlotAal* EnsureDefaultSlotAal(DefaultSlotAal* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rvv();
    if (*GetStringSlot(lhs) == null)
    {
      // The constant is passed exactly as written; ClearStringBuffer receives it together with the
      // field's address.
      ClearStringBuffer(1350u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Returns whatever pointer rvw's slot holds, null included.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAam(DefaultSlotAam* e)
  {
    var lhs = rvw();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensures a string in rvw's slot. The constant 1300 breaks the run used by the methods above.
  /// </summary>
  internal static unsafe DefaultSlotAam* EnsureDefaultSlotAam(DefaultSlotAam* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rvw();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1300u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for rvx's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAan(DefaultSlotAan* e)
  {
    var lhs = rvx();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// rvx's slot with constant 1256. A field that is already non-null is left alone, even when it
  /// differs from pDefaultString.
  /// </summary>
  internal static unsafe DefaultSlotAan* EnsureDefaultSlotAan(DefaultSlotAan* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rvx();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1256u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Returns the string pointer of rvy's slot without checking it for null.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAao(DefaultSlotAao* e)
  {
    var lhs = rvy();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Null test, ClearStringBuffer(1255), second null test, then SetStringValue, all on rvy's slot.
  /// </summary>
  internal static unsafe DefaultSlotAao* EnsureDefaultSlotAao(DefaultSlotAao* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rvy();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1255u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for rvz's slot; the caller must handle a null result.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAap(DefaultSlotAap* e)
  {
    var lhs = rvz();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Stores the default in rvz's slot only when ClearStringBuffer(1254) leaves the field null.
  /// </summary>
  internal static unsafe DefaultSlotAap* EnsureDefaultSlotAap(DefaultSlotAap* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rvz();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1254u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reads rxe's slot; this method pairs with the ensure step below, which uses constant 1267.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAar(DefaultSlotAar* e)
  {
    var lhs = rxe();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensure step for rxe. Its constant 1267 does not follow the order of its neighbours, so copying
  /// a nearby method would change the value.
  /// </summary>
  internal static unsafe DefaultSlotAar* EnsureDefaultSlotAar(DefaultSlotAar* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rxe();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1267u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Returns rxf's current string pointer.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAas(DefaultSlotAas* e)
  {
    var lhs = rxf();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// rxf's slot with constant 1253. The default pointer is handed to SetStringValue and is not
  /// touched otherwise.
  /// </summary>
  internal static unsafe DefaultSlotAas* EnsureDefaultSlotAas(DefaultSlotAas* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rxf();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1253u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for rxg's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAat(DefaultSlotAat* e)
  {
    var lhs = rxg();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Fills rxg's slot after ClearStringBuffer(1252) if the field is still null, then returns e.
  /// </summary>
  internal static unsafe DefaultSlotAat* EnsureDefaultSlotAat(DefaultSlotAat* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rxg();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1252u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Returns the field of rxh's slot, which may be null.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAau(DefaultSlotAau* e)
  {
    var lhs = rxh();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensure step for rxh with constant 1251; the field is read again after ClearStringBuffer, never
  /// cached.
  /// </summary>
  internal static unsafe DefaultSlotAau* EnsureDefaultSlotAau(DefaultSlotAau* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rxh();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1251u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reads rxi's string field.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAav(DefaultSlotAav* e)
  {
    var lhs = rxi();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// rxi's slot with constant 1250, the lowest constant in this run.
  /// </summary>
  internal static unsafe DefaultSlotAav* EnsureDefaultSlotAav(DefaultSlotAav* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rxi();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1250u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Passes the first pointer-sized value stored at e to toc. The handle itself is not cleared
  /// here, so e still holds the same value after the call returns.
  /// </summary>
  internal static unsafe void ReleaseNativeHandle(NativeHandle* e)
  {
    // e is read as a pointer to a pointer; only its leading field reaches toc.
    toc(*(void**)e);
  }

  /// <summary>
  /// Reader for rxs's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAaw(DefaultSlotAaw* e)
  {
    var lhs = rxs();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensures rxs's slot has a string, passing 1262 to ClearStringBuffer first.
  /// </summary>
  internal static unsafe DefaultSlotAaw* EnsureDefaultSlotAaw(DefaultSlotAaw* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rxs();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1262u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Returns the pointer held by rzc's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAax(DefaultSlotAax* e)
  {
    var lhs = rzc();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensure step for rzc, constant 1387. From here the constants fall by one per method down to
  /// 1375.
  /// </summary>
  internal static unsafe DefaultSlotAax* EnsureDefaultSlotAax(DefaultSlotAax* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rzc();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1387u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reads rzd's string field without a fallback.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAay(DefaultSlotAay* e)
  {
    var lhs = rzd();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// rzd's slot with 1386. If the field is not null, ClearStringBuffer is not called at all.
  /// </summary>
  internal static unsafe DefaultSlotAay* EnsureDefaultSlotAay(DefaultSlotAay* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rzd();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1386u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for rze's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAaz(DefaultSlotAaz* e)
  {
    var lhs = rze();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Stores pDefaultString in rze's slot only after ClearStringBuffer(1385) leaves the field null.
  /// </summary>
  internal static unsafe DefaultSlotAaz* EnsureDefaultSlotAaz(DefaultSlotAaz* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rze();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1385u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Returns rzf's current string pointer.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAba(DefaultSlotAba* e)
  {
    var lhs = rzf();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// rzf with 1384; e is returned on all three paths.
  /// </summary>
  internal static unsafe DefaultSlotAba* EnsureDefaultSlotAba(DefaultSlotAba* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rzf();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1384u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for rzg's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAbb(DefaultSlotAbb* e)
  {
    var lhs = rzg();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensure step for rzg with constant 1383.
  /// </summary>
  internal static unsafe DefaultSlotAbb* EnsureDefaultSlotAbb(DefaultSlotAbb* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rzg();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1383u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reads the field of rzh's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAbc(DefaultSlotAbc* e)
  {
    var lhs = rzh();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// rzh's slot, constant 1382. Once a value is present, later calls change nothing.
  /// </summary>
  internal static unsafe DefaultSlotAbc* EnsureDefaultSlotAbc(DefaultSlotAbc* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rzh();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1382u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for rzi's slot; null means no string has been set yet.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAbd(DefaultSlotAbd* e)
  {
    var lhs = rzi();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensures a string in rzi's slot; 1381 goes to ClearStringBuffer along with the field address.
  /// </summary>
  internal static unsafe DefaultSlotAbd* EnsureDefaultSlotAbd(DefaultSlotAbd* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rzi();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1381u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Returns rzj's string pointer.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAbe(DefaultSlotAbe* e)
  {
    var lhs = rzj();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// rzj with 1380; the default is applied only on the double-null path.
  /// </summary>
  internal static unsafe DefaultSlotAbe* EnsureDefaultSlotAbe(DefaultSlotAbe* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rzj();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1380u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for rzk's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAbf(DefaultSlotAbf* e)
  {
    var lhs = rzk();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensure step for rzk, constant 1379.
  /// </summary>
  internal static unsafe DefaultSlotAbf* EnsureDefaultSlotAbf(DefaultSlotAbf* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rzk();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1379u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reads rzl's field.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAbg(DefaultSlotAbg* e)
  {
    var lhs = rzl();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// rzl's slot with 1378; the second null test is what keeps a value set by ClearStringBuffer from
  /// being overwritten.
  /// </summary>
  internal static unsafe DefaultSlotAbg* EnsureDefaultSlotAbg(DefaultSlotAbg* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rzl();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1378u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for rzm's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAbh(DefaultSlotAbh* e)
  {
    var lhs = rzm();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// rzm with constant 1377.
  /// </summary>
  internal static unsafe DefaultSlotAbh* EnsureDefaultSlotAbh(DefaultSlotAbh* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rzm();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1377u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Returns the string pointer in rzn's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAbi(DefaultSlotAbi* e)
  {
    var lhs = rzn();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensure step for rzn with 1376.
  /// </summary>
  internal static unsafe DefaultSlotAbi* EnsureDefaultSlotAbi(DefaultSlotAbi* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rzn();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1376u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for rzo's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAbj(DefaultSlotAbj* e)
  {
    var lhs = rzo();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// rzo with 1375, the end of the falling run that began at 1387.
  /// </summary>
  internal static unsafe DefaultSlotAbj* EnsureDefaultSlotAbj(DefaultSlotAbj* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rzo();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1375u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Returns rzp's string field.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAbk(DefaultSlotAbk* e)
  {
    var lhs = rzp();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensure step for rzp. Its constant 1302 sits apart from the surrounding values.
  /// </summary>
  internal static unsafe DefaultSlotAbk* EnsureDefaultSlotAbk(DefaultSlotAbk* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rzp();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1302u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for rzq's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAbl(DefaultSlotAbl* e)
  {
    var lhs = rzq();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// rzq with 1266; from here the constants fall to 1263 across the next three methods.
  /// </summary>
  internal static unsafe DefaultSlotAbl* EnsureDefaultSlotAbl(DefaultSlotAbl* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rzq();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1266u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reads rzr's field, which may be null.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAbm(DefaultSlotAbm* e)
  {
    var lhs = rzr();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensure step for rzr with 1265.
  /// </summary>
  internal static unsafe DefaultSlotAbm* EnsureDefaultSlotAbm(DefaultSlotAbm* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rzr();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1265u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for rzs's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAbn(DefaultSlotAbn* e)
  {
    var lhs = rzs();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// rzs with constant 1264.
  /// </summary>
  internal static unsafe DefaultSlotAbn* EnsureDefaultSlotAbn(DefaultSlotAbn* e, char* pDefaultString)
  {
    DefaultSlot* lhs = rzs();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1264u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Returns the pointer in sam's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAbo(DefaultSlotAbo* e)
  {
    var lhs = sam();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensure step for sam with 1263; the default is used only if the field is null both before and
  /// after ClearStringBuffer.
  /// </summary>
  internal static unsafe DefaultSlotAbo* EnsureDefaultSlotAbo(DefaultSlotAbo* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sam();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1263u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for sau's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAbp(DefaultSlotAbp* e)
  {
    var lhs = sau();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// sau with 1472; the next two methods continue with 1471 and 1470.
  /// </summary>
  internal static unsafe DefaultSlotAbp* EnsureDefaultSlotAbp(DefaultSlotAbp* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sau();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1472u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Returns sav's string field.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAbq(DefaultSlotAbq* e)
  {
    var lhs = sav();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensure step for sav, constant 1471.
  /// </summary>
  internal static unsafe DefaultSlotAbq* EnsureDefaultSlotAbq(DefaultSlotAbq* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sav();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1471u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for saw's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAbr(DefaultSlotAbr* e)
  {
    var lhs = saw();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// saw with 1470.
  /// </summary>
  internal static unsafe DefaultSlotAbr* EnsureDefaultSlotAbr(DefaultSlotAbr* e, char* pDefaultString)
  {
    DefaultSlot* lhs = saw();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1470u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Returns the char pointer that twu gives for e. No slot lookup or null handling is done here.
  /// </summary>
  internal static unsafe char* ReadNativeString(TbString* e)
  {
    char* result = twu(e);
    return result;
  }

  /// <summary>
  /// Reader for sbp's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAbs(DefaultSlotAbs* e)
  {
    var lhs = sbp();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensure step for sbp with 1658.
  /// </summary>
  internal static unsafe DefaultSlotAbs* EnsureDefaultSlotAbs(DefaultSlotAbs* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sbp();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1658u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Returns sbq's string pointer.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAbt(DefaultSlotAbt* e)
  {
    var lhs = sbq();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// sbq with constant 1657.
  /// </summary>
  internal static unsafe DefaultSlotAbt* EnsureDefaultSlotAbt(DefaultSlotAbt* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sbq();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1657u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for sbr's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAbu(DefaultSlotAbu* e)
  {
    var lhs = sbr();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// sbr with 1558; a default stored here is visible through ReadDefaultSlotAbu.
  /// </summary>
  internal static unsafe DefaultSlotAbu* EnsureDefaultSlotAbu(DefaultSlotAbu* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sbr();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1558u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reads sbs's field.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAbv(DefaultSlotAbv* e)
  {
    var lhs = sbs();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensure step for sbs with 1450.
  /// </summary>
  internal static unsafe DefaultSlotAbv* EnsureDefaultSlotAbv(DefaultSlotAbv* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sbs();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1450u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for sbt's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAbw(DefaultSlotAbw* e)
  {
    var lhs = sbt();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// sbt with 1469; 1468 and 1467 follow in the next two methods.
  /// </summary>
  internal static unsafe DefaultSlotAbw* EnsureDefaultSlotAbw(DefaultSlotAbw* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sbt();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1469u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Returns sbu's string field.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAbx(DefaultSlotAbx* e)
  {
    var lhs = sbu();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensure step for sbu, constant 1468.
  /// </summary>
  internal static unsafe DefaultSlotAbx* EnsureDefaultSlotAbx(DefaultSlotAbx* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sbu();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1468u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for sbv's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAby(DefaultSlotAby* e)
  {
    var lhs = sbv();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// sbv with 1467.
  /// </summary>
  internal static unsafe DefaultSlotAby* EnsureDefaultSlotAby(DefaultSlotAby* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sbv();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1467u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Returns scp's string pointer, null included.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAbz(DefaultSlotAbz* e)
  {
    var lhs = scp();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensure step for scp with 1651.
  /// </summary>
  internal static unsafe DefaultSlotAbz* EnsureDefaultSlotAbz(DefaultSlotAbz* e, char* pDefaultString)
  {
    DefaultSlot* lhs = scp();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1651u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for scq's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAca(DefaultSlotAca* e)
  {
    var lhs = scq();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// scq with constant 1556.
  /// </summary>
  internal static unsafe DefaultSlotAca* EnsureDefaultSlotAca(DefaultSlotAca* e, char* pDefaultString)
  {
    DefaultSlot* lhs = scq();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1556u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reads scr's field.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAcb(DefaultSlotAcb* e)
  {
    var lhs = scr();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensure step for scr with 1555.
  /// </summary>
  internal static unsafe DefaultSlotAcb* EnsureDefaultSlotAcb(DefaultSlotAcb* e, char* pDefaultString)
  {
    DefaultSlot* lhs = scr();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1555u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for scs's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAcc(DefaultSlotAcc* e)
  {
    var lhs = scs();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// scs with 1463.
  /// </summary>
  internal static unsafe DefaultSlotAcc* EnsureDefaultSlotAcc(DefaultSlotAcc* e, char* pDefaultString)
  {
    DefaultSlot* lhs = scs();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1463u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Returns sct's string pointer.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAcd(DefaultSlotAcd* e)
  {
    var lhs = sct();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensure step for sct, constant 1459.
  /// </summary>
  internal static unsafe DefaultSlotAcd* EnsureDefaultSlotAcd(DefaultSlotAcd* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sct();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1459u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for scu's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAce(DefaultSlotAce* e)
  {
    var lhs = scu();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// scu with 1458.
  /// </summary>
  internal static unsafe DefaultSlotAce* EnsureDefaultSlotAce(DefaultSlotAce* e, char* pDefaultString)
  {
    DefaultSlot* lhs = scu();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1458u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reads sdd's field.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAcf(DefaultSlotAcf* e)
  {
    var lhs = sdd();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensure step for sdd with 1451.
  /// </summary>
  internal static unsafe DefaultSlotAcf* EnsureDefaultSlotAcf(DefaultSlotAcf* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sdd();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1451u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Placement form of delete, chosen by the NativeAllocatorOne tag type. Its body is empty, so it
  /// releases nothing at pointer or place.
  /// </summary>
  internal static unsafe void delete(void* pointer, void* place, NativeAllocatorOne.__clr_placement_new_t tag)
  {
  }

  /// <summary>
  /// Returns _Where unchanged: no memory is allocated, and _Size has no effect on the result. The
  /// caller must supply storage at _Where that is large enough.
  /// </summary>
  internal static unsafe void* PlacementNew(ulong _Size, void* _Where, NativeAllocatorOne.__clr_placement_new_t A_2)
  {
    // The result is the caller's address itself, so a null _Where comes back as null.
    void* result = _Where;
    return result;
  }

  /// <summary>
  /// Reader for sdx's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAcg(DefaultSlotAcg* e)
  {
    var lhs = sdx();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensure step for sdx with 1656; 1655 to 1652 follow in order.
  /// </summary>
  internal static unsafe DefaultSlotAcg* EnsureDefaultSlotAcg(DefaultSlotAcg* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sdx();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1656u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Returns sdy's string field.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAch(DefaultSlotAch* e)
  {
    var lhs = sdy();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// sdy with 1655.
  /// </summary>
  internal static unsafe DefaultSlotAch* EnsureDefaultSlotAch(DefaultSlotAch* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sdy();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1655u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for sdz's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAci(DefaultSlotAci* e)
  {
    var lhs = sdz();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensure step for sdz, constant 1654.
  /// </summary>
  internal static unsafe DefaultSlotAci* EnsureDefaultSlotAci(DefaultSlotAci* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sdz();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1654u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Returns sea's string pointer.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAcj(DefaultSlotAcj* e)
  {
    var lhs = sea();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// sea with 1653.
  /// </summary>
  internal static unsafe DefaultSlotAcj* EnsureDefaultSlotAcj(DefaultSlotAcj* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sea();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1653u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for seb's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAck(DefaultSlotAck* e)
  {
    var lhs = seb();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensure step for seb with 1652.
  /// </summary>
  internal static unsafe DefaultSlotAck* EnsureDefaultSlotAck(DefaultSlotAck* e, char* pDefaultString)
  {
    DefaultSlot* lhs = seb();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1652u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reads sec's field.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAcl(DefaultSlotAcl* e)
  {
    var lhs = sec();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// sec with 1557.
  /// </summary>
  internal static unsafe DefaultSlotAcl* EnsureDefaultSlotAcl(DefaultSlotAcl* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sec();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1557u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for sed's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAcm(DefaultSlotAcm* e)
  {
    var lhs = sed();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensure step for sed with 1466.
  /// </summary>
  internal static unsafe DefaultSlotAcm* EnsureDefaultSlotAcm(DefaultSlotAcm* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sed();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1466u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Returns see's string pointer.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAcn(DefaultSlotAcn* e)
  {
    var lhs = see();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// see with constant 1465.
  /// </summary>
  internal static unsafe DefaultSlotAcn* EnsureDefaultSlotAcn(DefaultSlotAcn* e, char* pDefaultString)
  {
    DefaultSlot* lhs = see();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1465u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for sef's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAco(DefaultSlotAco* e)
  {
    var lhs = sef();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensure step for sef with 1464.
  /// </summary>
  internal static unsafe DefaultSlotAco* EnsureDefaultSlotAco(DefaultSlotAco* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sef();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1464u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Returns sfo's field.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAcp(DefaultSlotAcp* e)
  {
    var lhs = sfo();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// sfo with 1650.
  /// </summary>
  internal static unsafe DefaultSlotAcp* EnsureDefaultSlotAcp(DefaultSlotAcp* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sfo();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1650u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for sfp's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAcq(DefaultSlotAcq* e)
  {
    var lhs = sfp();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensure step for sfp with 1554; 1553 down to 1551 follow.
  /// </summary>
  internal static unsafe DefaultSlotAcq* EnsureDefaultSlotAcq(DefaultSlotAcq* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sfp();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1554u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Returns sfq's string pointer.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAcr(DefaultSlotAcr* e)
  {
    var lhs = sfq();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// sfq with 1553.
  /// </summary>
  internal static unsafe DefaultSlotAcr* EnsureDefaultSlotAcr(DefaultSlotAcr* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sfq();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1553u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for sfr's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAcs(DefaultSlotAcs* e)
  {
    var lhs = sfr();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensure step for sfr, constant 1552.
  /// </summary>
  internal static unsafe DefaultSlotAcs* EnsureDefaultSlotAcs(DefaultSlotAcs* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sfr();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1552u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reads sft's neighbour sfs's field.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAct(DefaultSlotAct* e)
  {
    var lhs = sfs();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// sfs with 1551.
  /// </summary>
  internal static unsafe DefaultSlotAct* EnsureDefaultSlotAct(DefaultSlotAct* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sfs();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1551u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for sft's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAcu(DefaultSlotAcu* e)
  {
    var lhs = sft();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensure step for sft with 1457.
  /// </summary>
  internal static unsafe DefaultSlotAcu* EnsureDefaultSlotAcu(DefaultSlotAcu* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sft();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1457u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Returns sfu's string pointer.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAcv(DefaultSlotAcv* e)
  {
    var lhs = sfu();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// sfu with 1456.
  /// </summary>
  internal static unsafe DefaultSlotAcv* EnsureDefaultSlotAcv(DefaultSlotAcv* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sfu();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1456u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for sfv's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAcw(DefaultSlotAcw* e)
  {
    var lhs = sfv();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensure step for sfv with 1455.
  /// </summary>
  internal static unsafe DefaultSlotAcw* EnsureDefaultSlotAcw(DefaultSlotAcw* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sfv();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1455u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Returns sfw's field.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAcx(DefaultSlotAcx* e)
  {
    var lhs = sfw();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// sfw with 1454.
  /// </summary>
  internal static unsafe DefaultSlotAcx* EnsureDefaultSlotAcx(DefaultSlotAcx* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sfw();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1454u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for sfx's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAcy(DefaultSlotAcy* e)
  {
    var lhs = sfx();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensure step for sfx with 1550.
  /// </summary>
  internal static unsafe DefaultSlotAcy* EnsureDefaultSlotAcy(DefaultSlotAcy* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sfx();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1550u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Returns sfy's string pointer.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAcz(DefaultSlotAcz* e)
  {
    var lhs = sfy();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// sfy with 1453.
  /// </summary>
  internal static unsafe DefaultSlotAcz* EnsureDefaultSlotAcz(DefaultSlotAcz* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sfy();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1453u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  /// <summary>
  /// Reader for sfz's slot.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAda(DefaultSlotAda* e)
  {
    var lhs = sfz();
    char* result = *GetStringSlot(lhs);
    return result;
  }

  /// <summary>
  /// Ensure step for sfz with 1452; the default is stored only if ClearStringBuffer leaves the
  /// field null.
  /// </summary>
  internal static unsafe DefaultSlotAda* EnsureDefaultSlotAda(DefaultSlotAda* e, char* pDefaultString)
  {
    DefaultSlot* lhs = sfz();
    if (*GetStringSlot(lhs) == null)
    {
      ClearStringBuffer(1452u, GetStringSlot(lhs));
      if (*GetStringSlot(lhs) == null)
      {
        SetStringValue(lhs, pDefaultString);
      }
    }
    return e;
  }

  internal static unsafe void delete(void* pointer, void* place, NativeAllocatorTwo.__clr_placement_new_t tag)
  {
  }

  /// <summary>
  /// Same behaviour as the NativeAllocatorOne overload: it returns _Where and ignores both _Size
  /// and the tag.
  /// </summary>
  internal static unsafe void* PlacementNew(ulong _Size, void* _Where, NativeAllocatorTwo.__clr_placement_new_t A_2)
  {
    void* result = _Where;
    return result;
  }

  /// <summary>
  /// Returns the string field of sgs's slot, which may be null if no default has been stored.
  /// </summary>
  internal static unsafe char* ReadDefaultSlotAdb(DefaultSlotAdb* e)
  {
    var lhs = sgs();
    char* result = *GetStringSlot(lhs);
    return result;
  }
}
