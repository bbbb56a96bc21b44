internal partial class Module1 {
    /// <summary>
    /// Returns the string pointer currently held in the slot that rjn yields.
    /// EnsureSettingDefault2712 works on that same slot, so this returns null if nothing has been
    /// stored there yet.
    /// </summary>
    internal static unsafe char* ReadSetting2712(SettingHandle2712* handle) {
        // The slot is looked up again on every call, so a value stored in it later is seen by the
        // next read.
        return *GetStringSlot(rjn());
    }

    /// <summary>
    /// Fills the rjn slot only when it is empty and returns the handle it was given, so calls can
    /// be chained. A slot that already holds a non-null pointer is left as it is and defaultString
    /// is ignored. For example, once a first call has stored a non-null string, a second call with
    /// a different default changes nothing.
    /// </summary>
    internal static unsafe SettingHandle2712* EnsureSettingDefault2712(SettingHandle2712* handle, char* defaultString) {
        // Keeping the slot in a local means the check, the ClearStringBuffer call and the store
        // below all act on one slot, and rjn runs only once.
        DefaultSlot* slot = rjn();
        // Only an empty slot goes through the two-stage fill. A slot that is already set skips
        // straight to the return.
        if (*GetStringSlot(slot) == null) {
            // The number 2712 matches this method's suffix, and each Ensure method passes its own
            // number. The call gets the slot's address, so it can place a value there itself.
            ClearStringBuffer(2712u, GetStringSlot(slot));
            // This is checked again because the call above may have filled the slot. The caller's
            // default goes in only if the slot is still null.
            if (*GetStringSlot(slot) == null) {
                // defaultString is passed on as given, so whether it is copied depends on
                // SetStringValue.
                SetStringValue(slot, defaultString);
            }
        }
        // The handle is returned exactly as it came in.
        return handle;
    }

    /// <summary>
    /// Reads the slot from rjo, the same slot EnsureSettingDefault2711 fills. It is null until
    /// something has been stored there.
    /// </summary>
    internal static unsafe char* ReadSetting2711(SettingHandle2711* handle) {
        return *GetStringSlot(rjo());
    }

    /// <summary>
    /// Uses the same fill-if-empty sequence as EnsureSettingDefault2712, with rjo and the number
    /// 2711.
    /// </summary>
    internal static unsafe SettingHandle2711* EnsureSettingDefault2711(SettingHandle2711* handle, char* defaultString) {
        DefaultSlot* slot = rjo();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(2711u, GetStringSlot(slot));
            // The recheck stops defaultString from overwriting a value that
            // ClearStringBuffer(2711u, …) placed in the slot.
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the slot from rkf, which EnsureSettingDefault2710 also uses.
    /// </summary>
    internal static unsafe char* ReadSetting2710(SettingHandle2710* handle) {
        return *GetStringSlot(rkf());
    }

    /// <summary>
    /// Fills the rkf slot if it is empty. If the slot holds null and ClearStringBuffer(2710u, …)
    /// leaves it null, SetStringValue stores defaultString. If that call leaves a pointer there,
    /// the pointer stays.
    /// </summary>
    internal static unsafe SettingHandle2710* EnsureSettingDefault2710(SettingHandle2710* handle, char* defaultString) {
        DefaultSlot* slot = rkf();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(2710u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rkg slot, shared with EnsureSettingDefault2709.
    /// </summary>
    internal static unsafe char* ReadSetting2709(SettingHandle2709* handle) {
        return *GetStringSlot(rkg());
    }

    /// <summary>
    /// Uses the same conditional fill on the rkg slot, passing 2709 to ClearStringBuffer.
    /// </summary>
    internal static unsafe SettingHandle2709* EnsureSettingDefault2709(SettingHandle2709* handle, char* defaultString) {
        DefaultSlot* slot = rkg();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(2709u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rkh slot, shared with EnsureSettingDefault2708.
    /// </summary>
    internal static unsafe char* ReadSetting2708(SettingHandle2708* handle) {
        return *GetStringSlot(rkh());
    }

    /// <summary>
    /// Uses the same conditional fill on the rkh slot with 2708. A non-null slot is returned
    /// untouched.
    /// </summary>
    internal static unsafe SettingHandle2708* EnsureSettingDefault2708(SettingHandle2708* handle, char* defaultString) {
        DefaultSlot* slot = rkh();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(2708u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rkz slot, shared with EnsureSettingDefault802.
    /// </summary>
    internal static unsafe char* ReadSetting802(SettingHandle802* handle) {
        return *GetStringSlot(rkz());
    }

    /// <summary>
    /// Uses the same conditional fill on rkz. The number 802 goes to ClearStringBuffer before any
    /// default is considered.
    /// </summary>
    internal static unsafe SettingHandle802* EnsureSettingDefault802(SettingHandle802* handle, char* defaultString) {
        DefaultSlot* slot = rkz();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(802u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rla slot, shared with EnsureSettingDefault801.
    /// </summary>
    internal static unsafe char* ReadSetting801(SettingHandle801* handle) {
        return *GetStringSlot(rla());
    }

    /// <summary>
    /// Uses the same conditional fill on rla with 801. The default is applied at most when both
    /// null checks pass.
    /// </summary>
    internal static unsafe SettingHandle801* EnsureSettingDefault801(SettingHandle801* handle, char* defaultString) {
        DefaultSlot* slot = rla();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(801u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rlb slot, shared with EnsureSettingDefault752.
    /// </summary>
    internal static unsafe char* ReadSetting752(SettingHandle752* handle) {
        return *GetStringSlot(rlb());
    }

    /// <summary>
    /// Uses the same conditional fill on rlb with 752, returning the handle unchanged.
    /// </summary>
    internal static unsafe SettingHandle752* EnsureSettingDefault752(SettingHandle752* handle, char* defaultString) {
        DefaultSlot* slot = rlb();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(752u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rlc slot, shared with EnsureSettingDefault700.
    /// </summary>
    internal static unsafe char* ReadSetting700(SettingHandle700* handle) {
        return *GetStringSlot(rlc());
    }

    /// <summary>
    /// Uses the same conditional fill on rlc with 700.
    /// </summary>
    internal static unsafe SettingHandle700* EnsureSettingDefault700(SettingHandle700* handle, char* defaultString) {
        DefaultSlot* slot = rlc();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(700u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rld slot, shared with EnsureSettingDefault708.
    /// </summary>
    internal static unsafe char* ReadSetting708(SettingHandle708* handle) {
        return *GetStringSlot(rld());
    }

    /// <summary>
    /// Uses the same conditional fill on rld with 708. The order matters: ClearStringBuffer runs
    /// before the second null check so that check can see what it stored.
    /// </summary>
    internal static unsafe SettingHandle708* EnsureSettingDefault708(SettingHandle708* handle, char* defaultString) {
        DefaultSlot* slot = rld();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(708u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rle slot, shared with EnsureSettingDefault707.
    /// </summary>
    internal static unsafe char* ReadSetting707(SettingHandle707* handle) {
        return *GetStringSlot(rle());
    }

    /// <summary>
    /// Uses the same conditional fill on rle with 707.
    /// </summary>
    internal static unsafe SettingHandle707* EnsureSettingDefault707(SettingHandle707* handle, char* defaultString) {
        DefaultSlot* slot = rle();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(707u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rlf slot, shared with EnsureSettingDefault706.
    /// </summary>
    internal static unsafe char* ReadSetting706(SettingHandle706* handle) {
        return *GetStringSlot(rlf());
    }

    /// <summary>
    /// Uses the same conditional fill on rlf with 706.
    /// </summary>
    internal static unsafe SettingHandle706* EnsureSettingDefault706(SettingHandle706* handle, char* defaultString) {
        DefaultSlot* slot = rlf();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(706u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rmb slot, shared with EnsureSettingDefault123.
    /// </summary>
    internal static unsafe char* ReadSetting123(SettingHandle123* handle) {
        return *GetStringSlot(rmb());
    }

    /// <summary>
    /// Uses the same conditional fill on rmb with 123. The number again matches the suffix.
    /// </summary>
    internal static unsafe SettingHandle123* EnsureSettingDefault123(SettingHandle123* handle, char* defaultString) {
        DefaultSlot* slot = rmb();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(123u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rmc slot, shared with EnsureSettingDefault127.
    /// </summary>
    internal static unsafe char* ReadSetting127(SettingHandle127* handle) {
        return *GetStringSlot(rmc());
    }

    /// <summary>
    /// Uses the same conditional fill on rmc with 127.
    /// </summary>
    internal static unsafe SettingHandle127* EnsureSettingDefault127(SettingHandle127* handle, char* defaultString) {
        DefaultSlot* slot = rmc();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(127u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rmd slot, shared with EnsureSettingDefault800.
    /// </summary>
    internal static unsafe char* ReadSetting800(SettingHandle800* handle) {
        return *GetStringSlot(rmd());
    }

    /// <summary>
    /// Uses the same conditional fill on rmd with 800.
    /// </summary>
    internal static unsafe SettingHandle800* EnsureSettingDefault800(SettingHandle800* handle, char* defaultString) {
        DefaultSlot* slot = rmd();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(800u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rme slot, shared with EnsureSettingDefault751.
    /// </summary>
    internal static unsafe char* ReadSetting751(SettingHandle751* handle) {
        return *GetStringSlot(rme());
    }

    /// <summary>
    /// Uses the same conditional fill on rme with 751.
    /// </summary>
    internal static unsafe SettingHandle751* EnsureSettingDefault751(SettingHandle751* handle, char* defaultString) {
        DefaultSlot* slot = rme();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(751u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rmf slot, shared with EnsureSettingDefault750.
    /// </summary>
    internal static unsafe char* ReadSetting750(SettingHandle750* handle) {
        return *GetStringSlot(rmf());
    }

    /// <summary>
    /// Uses the same conditional fill on rmf with 750.
    /// </summary>
    internal static unsafe SettingHandle750* EnsureSettingDefault750(SettingHandle750* handle, char* defaultString) {
        DefaultSlot* slot = rmf();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(750u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rmg slot, shared with EnsureSettingDefault705.
    /// </summary>
    internal static unsafe char* ReadSetting705(SettingHandle705* handle) {
        return *GetStringSlot(rmg());
    }

    /// <summary>
    /// Uses the same conditional fill on rmg with 705.
    /// </summary>
    internal static unsafe SettingHandle705* EnsureSettingDefault705(SettingHandle705* handle, char* defaultString) {
        DefaultSlot* slot = rmg();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(705u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rmh slot, shared with EnsureSettingDefault701.
    /// </summary>
    internal static unsafe char* ReadSetting701(SettingHandle701* handle) {
        return *GetStringSlot(rmh());
    }

    /// <summary>
    /// Uses the same conditional fill on rmh with 701.
    /// </summary>
    internal static unsafe SettingHandle701* EnsureSettingDefault701(SettingHandle701* handle, char* defaultString) {
        DefaultSlot* slot = rmh();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(701u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Pairs with the PlacementNew overload that takes the same PlacementArgsA tag type. Its body
    /// is empty, so no memory is released here; the memory at where stays with whoever supplied it.
    /// </summary>
    internal static unsafe void PlacementDelete(void* pointer, void* where, PlacementArgsA.__clr_placement_new_t tag) {
    }

    /// <summary>
    /// Returns the caller-supplied address unchanged, so the object is built in memory the caller
    /// already holds. size plays no part in the result, so the caller must make sure where has room
    /// for at least size bytes.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong size, void* where, PlacementArgsA.__clr_placement_new_t tag) {
        // For example, a call with size 16 and where pointing at a buffer returns that same buffer
        // pointer. Nothing is allocated.
        return where;
    }

    /// <summary>
    /// Reads the rmr slot, shared with EnsureSettingDefault709.
    /// </summary>
    internal static unsafe char* ReadSetting709(SettingHandle709* handle) {
        return *GetStringSlot(rmr());
    }

    /// <summary>
    /// Uses the same conditional fill on rmr with 709.
    /// </summary>
    internal static unsafe SettingHandle709* EnsureSettingDefault709(SettingHandle709* handle, char* defaultString) {
        DefaultSlot* slot = rmr();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(709u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// This is the PlacementArgsB counterpart of the empty PlacementDelete above and likewise frees
    /// nothing.
    /// </summary>
    internal static unsafe void PlacementDelete(void* pointer, void* where, PlacementArgsB.__clr_placement_new_t tag) {
    }

    /// <summary>
    /// Like the PlacementArgsA overload, returns where as is, whatever size is. Only the tag type
    /// chooses which overload is used.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong size, void* where, PlacementArgsB.__clr_placement_new_t tag) {
        return where;
    }

    /// <summary>
    /// Reads the rnp slot, shared with EnsureSettingDefault809.
    /// </summary>
    internal static unsafe char* ReadSetting809(SettingHandle809* handle) {
        return *GetStringSlot(rnp());
    }

    /// <summary>
    /// Uses the same conditional fill on rnp with 809.
    /// </summary>
    internal static unsafe SettingHandle809* EnsureSettingDefault809(SettingHandle809* handle, char* defaultString) {
        DefaultSlot* slot = rnp();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(809u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rnq slot, shared with EnsureSettingDefault808.
    /// </summary>
    internal static unsafe char* ReadSetting808(SettingHandle808* handle) {
        return *GetStringSlot(rnq());
    }

    /// <summary>
    /// Uses the same conditional fill on rnq with 808.
    /// </summary>
    internal static unsafe SettingHandle808* EnsureSettingDefault808(SettingHandle808* handle, char* defaultString) {
        DefaultSlot* slot = rnq();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(808u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rnr slot, shared with EnsureSettingDefault807.
    /// </summary>
    internal static unsafe char* ReadSetting807(SettingHandle807* handle) {
        return *GetStringSlot(rnr());
    }

    /// <summary>
    /// Uses the same conditional fill on rnr with 807.
    /// </summary>
    internal static unsafe SettingHandle807* EnsureSettingDefault807(SettingHandle807* handle, char* defaultString) {
        DefaultSlot* slot = rnr();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(807u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rns slot, shared with EnsureSettingDefault806.
    /// </summary>
    internal static unsafe char* ReadSetting806(SettingHandle806* handle) {
        return *GetStringSlot(rns());
    }

    /// <summary>
    /// Uses the same conditional fill on rns with 806.
    /// </summary>
    internal static unsafe SettingHandle806* EnsureSettingDefault806(SettingHandle806* handle, char* defaultString) {
        DefaultSlot* slot = rns();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(806u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rnt slot, shared with EnsureSettingDefault810.
    /// </summary>
    internal static unsafe char* ReadSetting810(SettingHandle810* handle) {
        return *GetStringSlot(rnt());
    }

    /// <summary>
    /// Uses the same conditional fill on rnt with 810.
    /// </summary>
    internal static unsafe SettingHandle810* EnsureSettingDefault810(SettingHandle810* handle, char* defaultString) {
        DefaultSlot* slot = rnt();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(810u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rnu slot, shared with EnsureSettingDefault805.
    /// </summary>
    internal static unsafe char* ReadSetting805(SettingHandle805* handle) {
        return *GetStringSlot(rnu());
    }

    /// <summary>
    /// Uses the same conditional fill on rnu with 805.
    /// </summary>
    internal static unsafe SettingHandle805* EnsureSettingDefault805(SettingHandle805* handle, char* defaultString) {
        DefaultSlot* slot = rnu();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(805u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rnv slot, shared with EnsureSettingDefault804.
    /// </summary>
    internal static unsafe char* ReadSetting804(SettingHandle804* handle) {
        return *GetStringSlot(rnv());
    }

    /// <summary>
    /// Uses the same conditional fill on rnv with 804.
    /// </summary>
    internal static unsafe SettingHandle804* EnsureSettingDefault804(SettingHandle804* handle, char* defaultString) {
        DefaultSlot* slot = rnv();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(804u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rnw slot, shared with EnsureSettingDefault759.
    /// </summary>
    internal static unsafe char* ReadSetting759(SettingHandle759* handle) {
        return *GetStringSlot(rnw());
    }

    /// <summary>
    /// Uses the same conditional fill on rnw with 759.
    /// </summary>
    internal static unsafe SettingHandle759* EnsureSettingDefault759(SettingHandle759* handle, char* defaultString) {
        DefaultSlot* slot = rnw();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(759u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rnx slot, shared with EnsureSettingDefault714.
    /// </summary>
    internal static unsafe char* ReadSetting714(SettingHandle714* handle) {
        return *GetStringSlot(rnx());
    }

    /// <summary>
    /// Uses the same conditional fill on rnx with 714.
    /// </summary>
    internal static unsafe SettingHandle714* EnsureSettingDefault714(SettingHandle714* handle, char* defaultString) {
        DefaultSlot* slot = rnx();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(714u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rny slot, shared with EnsureSettingDefault713.
    /// </summary>
    internal static unsafe char* ReadSetting713(SettingHandle713* handle) {
        return *GetStringSlot(rny());
    }

    /// <summary>
    /// Uses the same conditional fill on rny with 713.
    /// </summary>
    internal static unsafe SettingHandle713* EnsureSettingDefault713(SettingHandle713* handle, char* defaultString) {
        DefaultSlot* slot = rny();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(713u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rnz slot, shared with EnsureSettingDefault712.
    /// </summary>
    internal static unsafe char* ReadSetting712(SettingHandle712* handle) {
        return *GetStringSlot(rnz());
    }

    /// <summary>
    /// Uses the same conditional fill on rnz with 712.
    /// </summary>
    internal static unsafe SettingHandle712* EnsureSettingDefault712(SettingHandle712* handle, char* defaultString) {
        DefaultSlot* slot = rnz();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(712u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rpl slot, shared with EnsureSettingDefault803.
    /// </summary>
    internal static unsafe char* ReadSetting803(SettingHandle803* handle) {
        return *GetStringSlot(rpl());
    }

    /// <summary>
    /// Uses the same conditional fill on rpl with 803.
    /// </summary>
    internal static unsafe SettingHandle803* EnsureSettingDefault803(SettingHandle803* handle, char* defaultString) {
        DefaultSlot* slot = rpl();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(803u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rpm slot, shared with EnsureSettingDefault758.
    /// </summary>
    internal static unsafe char* ReadSetting758(SettingHandle758* handle) {
        return *GetStringSlot(rpm());
    }

    /// <summary>
    /// Uses the same conditional fill on rpm with 758.
    /// </summary>
    internal static unsafe SettingHandle758* EnsureSettingDefault758(SettingHandle758* handle, char* defaultString) {
        DefaultSlot* slot = rpm();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(758u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rpn slot, shared with EnsureSettingDefault757.
    /// </summary>
    internal static unsafe char* ReadSetting757(SettingHandle757* handle) {
        return *GetStringSlot(rpn());
    }

    /// <summary>
    /// Uses the same conditional fill on rpn with 757.
    /// </summary>
    internal static unsafe SettingHandle757* EnsureSettingDefault757(SettingHandle757* handle, char* defaultString) {
        DefaultSlot* slot = rpn();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(757u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rpo slot, shared with EnsureSettingDefault756.
    /// </summary>
    internal static unsafe char* ReadSetting756(SettingHandle756* handle) {
        return *GetStringSlot(rpo());
    }

    /// <summary>
    /// Uses the same conditional fill on rpo with 756.
    /// </summary>
    internal static unsafe SettingHandle756* EnsureSettingDefault756(SettingHandle756* handle, char* defaultString) {
        DefaultSlot* slot = rpo();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(756u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rpp slot, shared with EnsureSettingDefault755.
    /// </summary>
    internal static unsafe char* ReadSetting755(SettingHandle755* handle) {
        return *GetStringSlot(rpp());
    }

    /// <summary>
    /// Uses the same conditional fill on rpp with 755.
    /// </summary>
    internal static unsafe SettingHandle755* EnsureSettingDefault755(SettingHandle755* handle, char* defaultString) {
        DefaultSlot* slot = rpp();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(755u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rpq slot, shared with EnsureSettingDefault760.
    /// </summary>
    internal static unsafe char* ReadSetting760(SettingHandle760* handle) {
        return *GetStringSlot(rpq());
    }

    /// <summary>
    /// Uses the same conditional fill on rpq with 760.
    /// </summary>
    internal static unsafe SettingHandle760* EnsureSettingDefault760(SettingHandle760* handle, char* defaultString) {
        DefaultSlot* slot = rpq();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(760u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rpr slot, shared with EnsureSettingDefault126.
    /// </summary>
    internal static unsafe char* ReadSetting126(SettingHandle126* handle) {
        return *GetStringSlot(rpr());
    }

    /// <summary>
    /// Uses the same conditional fill on rpr with 126.
    /// </summary>
    internal static unsafe SettingHandle126* EnsureSettingDefault126(SettingHandle126* handle, char* defaultString) {
        DefaultSlot* slot = rpr();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(126u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rps slot, shared with EnsureSettingDefault125.
    /// </summary>
    internal static unsafe char* ReadSetting125(SettingHandle125* handle) {
        return *GetStringSlot(rps());
    }

    /// <summary>
    /// Uses the same conditional fill on rps with 125.
    /// </summary>
    internal static unsafe SettingHandle125* EnsureSettingDefault125(SettingHandle125* handle, char* defaultString) {
        DefaultSlot* slot = rps();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(125u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rpt slot, shared with EnsureSettingDefault124.
    /// </summary>
    internal static unsafe char* ReadSetting124(SettingHandle124* handle) {
        return *GetStringSlot(rpt());
    }

    /// <summary>
    /// Uses the same conditional fill on rpt with 124.
    /// </summary>
    internal static unsafe SettingHandle124* EnsureSettingDefault124(SettingHandle124* handle, char* defaultString) {
        DefaultSlot* slot = rpt();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(124u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rpu slot, shared with EnsureSettingDefault754.
    /// </summary>
    internal static unsafe char* ReadSetting754(SettingHandle754* handle) {
        return *GetStringSlot(rpu());
    }

    /// <summary>
    /// Uses the same conditional fill on rpu with 754.
    /// </summary>
    internal static unsafe SettingHandle754* EnsureSettingDefault754(SettingHandle754* handle, char* defaultString) {
        DefaultSlot* slot = rpu();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(754u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rpv slot, shared with EnsureSettingDefault753.
    /// </summary>
    internal static unsafe char* ReadSetting753(SettingHandle753* handle) {
        return *GetStringSlot(rpv());
    }

    /// <summary>
    /// Uses the same conditional fill on rpv with 753.
    /// </summary>
    internal static unsafe SettingHandle753* EnsureSettingDefault753(SettingHandle753* handle, char* defaultString) {
        DefaultSlot* slot = rpv();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(753u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rpw slot, shared with EnsureSettingDefault711.
    /// </summary>
    internal static unsafe char* ReadSetting711(SettingHandle711* handle) {
        return *GetStringSlot(rpw());
    }

    /// <summary>
    /// Uses the same conditional fill on rpw with 711.
    /// </summary>
    internal static unsafe SettingHandle711* EnsureSettingDefault711(SettingHandle711* handle, char* defaultString) {
        DefaultSlot* slot = rpw();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(711u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rpx slot, shared with EnsureSettingDefault710.
    /// </summary>
    internal static unsafe char* ReadSetting710(SettingHandle710* handle) {
        return *GetStringSlot(rpx());
    }

    /// <summary>
    /// Uses the same conditional fill on rpx with 710.
    /// </summary>
    internal static unsafe SettingHandle710* EnsureSettingDefault710(SettingHandle710* handle, char* defaultString) {
        DefaultSlot* slot = rpx();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(710u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// This is the PlacementArgsC member of the paired no-op delete overloads.
    /// </summary>
    internal static unsafe void PlacementDelete(void* pointer, void* where, PlacementArgsC.__clr_placement_new_t tag) {
    }

    /// <summary>
    /// Returns where unchanged for the PlacementArgsC tag, as the other two overloads do.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong size, void* where, PlacementArgsC.__clr_placement_new_t tag) {
        return where;
    }

    /// <summary>
    /// Reads the rqr slot, shared with EnsureSettingDefault704.
    /// </summary>
    internal static unsafe char* ReadSetting704(SettingHandle704* handle) {
        return *GetStringSlot(rqr());
    }

    /// <summary>
    /// Uses the same conditional fill on rqr with 704.
    /// </summary>
    internal static unsafe SettingHandle704* EnsureSettingDefault704(SettingHandle704* handle, char* defaultString) {
        DefaultSlot* slot = rqr();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(704u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rqs slot, shared with EnsureSettingDefault703.
    /// </summary>
    internal static unsafe char* ReadSetting703(SettingHandle703* handle) {
        return *GetStringSlot(rqs());
    }

    /// <summary>
    /// Uses the same conditional fill on rqs with 703.
    /// </summary>
    internal static unsafe SettingHandle703* EnsureSettingDefault703(SettingHandle703* handle, char* defaultString) {
        DefaultSlot* slot = rqs();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(703u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rqt slot, shared with EnsureSettingDefault702.
    /// </summary>
    internal static unsafe char* ReadSetting702(SettingHandle702* handle) {
        return *GetStringSlot(rqt());
    }

    /// <summary>
    /// Uses the same conditional fill on rqt with 702.
    /// </summary>
    internal static unsafe SettingHandle702* EnsureSettingDefault702(SettingHandle702* handle, char* defaultString) {
        DefaultSlot* slot = rqt();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(702u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Returns the first eight bytes at handle as an unsigned 64-bit value. handle must be non-null
    /// and point at at least eight readable bytes.
    /// </summary>
    internal static unsafe ulong ReadHandleValue(TbDbHandle* handle) {
        // The bytes are read as a signed long and then cast, so the bit pattern is kept. For
        // example, a stored -1 comes back as 18446744073709551615, and a stored 42 stays 42.
        return (ulong)(*(long*)handle);
    }

    /// <summary>
    /// Reads the rra slot, shared with EnsureSettingDefault1257.
    /// </summary>
    internal static unsafe char* ReadSetting1257(SettingHandle1257* handle) {
        return *GetStringSlot(rra());
    }

    /// <summary>
    /// Uses the same conditional fill on rra with 1257.
    /// </summary>
    internal static unsafe SettingHandle1257* EnsureSettingDefault1257(SettingHandle1257* handle, char* defaultString) {
        DefaultSlot* slot = rra();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(1257u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rsi slot, shared with EnsureSettingDefault1374.
    /// </summary>
    internal static unsafe char* ReadSetting1374(SettingHandle1374* handle) {
        return *GetStringSlot(rsi());
    }

    /// <summary>
    /// Uses the same conditional fill on rsi with 1374.
    /// </summary>
    internal static unsafe SettingHandle1374* EnsureSettingDefault1374(SettingHandle1374* handle, char* defaultString) {
        DefaultSlot* slot = rsi();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(1374u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rsj slot, shared with EnsureSettingDefault1373.
    /// </summary>
    internal static unsafe char* ReadSetting1373(SettingHandle1373* handle) {
        return *GetStringSlot(rsj());
    }

    /// <summary>
    /// Uses the same conditional fill on rsj with 1373.
    /// </summary>
    internal static unsafe SettingHandle1373* EnsureSettingDefault1373(SettingHandle1373* handle, char* defaultString) {
        DefaultSlot* slot = rsj();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(1373u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rsk slot, shared with EnsureSettingDefault1372.
    /// </summary>
    internal static unsafe char* ReadSetting1372(SettingHandle1372* handle) {
        return *GetStringSlot(rsk());
    }

    /// <summary>
    /// Uses the same conditional fill on rsk with 1372.
    /// </summary>
    internal static unsafe SettingHandle1372* EnsureSettingDefault1372(SettingHandle1372* handle, char* defaultString) {
        DefaultSlot* slot = rsk();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(1372u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rsl slot, shared with EnsureSettingDefault1371.
    /// </summary>
    internal static unsafe char* ReadSetting1371(SettingHandle1371* handle) {
        return *GetStringSlot(rsl());
    }

    /// <summary>
    /// Uses the same conditional fill on rsl with 1371.
    /// </summary>
    internal static unsafe SettingHandle1371* EnsureSettingDefault1371(SettingHandle1371* handle, char* defaultString) {
        DefaultSlot* slot = rsl();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(1371u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rsm slot, shared with EnsureSettingDefault1370.
    /// </summary>
    internal static unsafe char* ReadSetting1370(SettingHandle1370* handle) {
        return *GetStringSlot(rsm());
    }

    /// <summary>
    /// Uses the same conditional fill on rsm with 1370.
    /// </summary>
    internal static unsafe SettingHandle1370* EnsureSettingDefault1370(SettingHandle1370* handle, char* defaultString) {
        DefaultSlot* slot = rsm();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(1370u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rsn slot, shared with EnsureSettingDefault1369.
    /// </summary>
    internal static unsafe char* ReadSetting1369(SettingHandle1369* handle) {
        return *GetStringSlot(rsn());
    }

    /// <summary>
    /// Uses the same conditional fill on rsn with 1369.
    /// </summary>
    internal static unsafe SettingHandle1369* EnsureSettingDefault1369(SettingHandle1369* handle, char* defaultString) {
        DefaultSlot* slot = rsn();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(1369u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rso slot, shared with EnsureSettingDefault1368.
    /// </summary>
    internal static unsafe char* ReadSetting1368(SettingHandle1368* handle) {
        return *GetStringSlot(rso());
    }

    /// <summary>
    /// Uses the same conditional fill on rso with 1368.
    /// </summary>
    internal static unsafe SettingHandle1368* EnsureSettingDefault1368(SettingHandle1368* handle, char* defaultString) {
        DefaultSlot* slot = rso();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(1368u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rsp slot, shared with EnsureSettingDefault1367.
    /// </summary>
    internal static unsafe char* ReadSetting1367(SettingHandle1367* handle) {
        return *GetStringSlot(rsp());
    }

    /// <summary>
    /// Uses the same conditional fill on rsp with 1367.
    /// </summary>
    internal static unsafe SettingHandle1367* EnsureSettingDefault1367(SettingHandle1367* handle, char* defaultString) {
        DefaultSlot* slot = rsp();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(1367u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rsq slot, shared with EnsureSettingDefault1366.
    /// </summary>
    internal static unsafe char* ReadSetting1366(SettingHandle1366* handle) {
        return *GetStringSlot(rsq());
    }

    /// <summary>
    /// Uses the same conditional fill on rsq with 1366.
    /// </summary>
    internal static unsafe SettingHandle1366* EnsureSettingDefault1366(SettingHandle1366* handle, char* defaultString) {
        DefaultSlot* slot = rsq();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(1366u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rsr slot, shared with EnsureSettingDefault1365.
    /// </summary>
    internal static unsafe char* ReadSetting1365(SettingHandle1365* handle) {
        return *GetStringSlot(rsr());
    }

    /// <summary>
    /// Uses the same conditional fill on rsr with 1365.
    /// </summary>
    internal static unsafe SettingHandle1365* EnsureSettingDefault1365(SettingHandle1365* handle, char* defaultString) {
        DefaultSlot* slot = rsr();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(1365u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rss slot, shared with EnsureSettingDefault1364.
    /// </summary>
    internal static unsafe char* ReadSetting1364(SettingHandle1364* handle) {
        return *GetStringSlot(rss());
    }

    /// <summary>
    /// Uses the same conditional fill on rss with 1364.
    /// </summary>
    internal static unsafe SettingHandle1364* EnsureSettingDefault1364(SettingHandle1364* handle, char* defaultString) {
        DefaultSlot* slot = rss();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(1364u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rst slot, shared with EnsureSettingDefault1363.
    /// </summary>
    internal static unsafe char* ReadSetting1363(SettingHandle1363* handle) {
        return *GetStringSlot(rst());
    }

    /// <summary>
    /// Uses the same conditional fill on rst with 1363.
    /// </summary>
    internal static unsafe SettingHandle1363* EnsureSettingDefault1363(SettingHandle1363* handle, char* defaultString) {
        DefaultSlot* slot = rst();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(1363u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rsu slot, shared with EnsureSettingDefault1301.
    /// </summary>
    internal static unsafe char* ReadSetting1301(SettingHandle1301* handle) {
        return *GetStringSlot(rsu());
    }

    /// <summary>
    /// Uses the same conditional fill on rsu with 1301.
    /// </summary>
    internal static unsafe SettingHandle1301* EnsureSettingDefault1301(SettingHandle1301* handle, char* defaultString) {
        DefaultSlot* slot = rsu();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(1301u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rsv slot, shared with EnsureSettingDefault1261.
    /// </summary>
    internal static unsafe char* ReadSetting1261(SettingHandle1261* handle) {
        return *GetStringSlot(rsv());
    }

    /// <summary>
    /// Uses the same conditional fill on rsv with 1261.
    /// </summary>
    internal static unsafe SettingHandle1261* EnsureSettingDefault1261(SettingHandle1261* handle, char* defaultString) {
        DefaultSlot* slot = rsv();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(1261u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rsw slot, shared with EnsureSettingDefault1260.
    /// </summary>
    internal static unsafe char* ReadSetting1260(SettingHandle1260* handle) {
        return *GetStringSlot(rsw());
    }

    /// <summary>
    /// Uses the same conditional fill on rsw with 1260.
    /// </summary>
    internal static unsafe SettingHandle1260* EnsureSettingDefault1260(SettingHandle1260* handle, char* defaultString) {
        DefaultSlot* slot = rsw();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(1260u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rsx slot, shared with EnsureSettingDefault1259.
    /// </summary>
    internal static unsafe char* ReadSetting1259(SettingHandle1259* handle) {
        return *GetStringSlot(rsx());
    }

    /// <summary>
    /// Uses the same conditional fill on rsx with 1259.
    /// </summary>
    internal static unsafe SettingHandle1259* EnsureSettingDefault1259(SettingHandle1259* handle, char* defaultString) {
        DefaultSlot* slot = rsx();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(1259u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rtq slot, shared with EnsureSettingDefault1258.
    /// </summary>
    internal static unsafe char* ReadSetting1258(SettingHandle1258* handle) {
        return *GetStringSlot(rtq());
    }

    /// <summary>
    /// Uses the same conditional fill on rtq with 1258.
    /// </summary>
    internal static unsafe SettingHandle1258* EnsureSettingDefault1258(SettingHandle1258* handle, char* defaultString) {
        DefaultSlot* slot = rtq();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(1258u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rvg slot, shared with EnsureSettingDefault1390.
    /// </summary>
    internal static unsafe char* ReadSetting1390(SettingHandle1390* handle) {
        return *GetStringSlot(rvg());
    }

    /// <summary>
    /// Uses the same conditional fill on rvg with 1390.
    /// </summary>
    internal static unsafe SettingHandle1390* EnsureSettingDefault1390(SettingHandle1390* handle, char* defaultString) {
        DefaultSlot* slot = rvg();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(1390u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rvh slot, shared with EnsureSettingDefault1389.
    /// </summary>
    internal static unsafe char* ReadSetting1389(SettingHandle1389* handle) {
        return *GetStringSlot(rvh());
    }

    /// <summary>
    /// Uses the same conditional fill on rvh with 1389.
    /// </summary>
    internal static unsafe SettingHandle1389* EnsureSettingDefault1389(SettingHandle1389* handle, char* defaultString) {
        DefaultSlot* slot = rvh();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(1389u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rvi slot, shared with EnsureSettingDefault1388.
    /// </summary>
    internal static unsafe char* ReadSetting1388(SettingHandle1388* handle) {
        return *GetStringSlot(rvi());
    }

    /// <summary>
    /// Uses the same conditional fill on rvi with 1388.
    /// </summary>
    internal static unsafe SettingHandle1388* EnsureSettingDefault1388(SettingHandle1388* handle, char* defaultString) {
        DefaultSlot* slot = rvi();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(1388u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rvj slot, shared with EnsureSettingDefault1362.
    /// </summary>
    internal static unsafe char* ReadSetting1362(SettingHandle1362* handle) {
        return *GetStringSlot(rvj());
    }

    /// <summary>
    /// Uses the same conditional fill on rvj with 1362.
    /// </summary>
    internal static unsafe SettingHandle1362* EnsureSettingDefault1362(SettingHandle1362* handle, char* defaultString) {
        DefaultSlot* slot = rvj();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(1362u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rvk slot, shared with EnsureSettingDefault1361.
    /// </summary>
    internal static unsafe char* ReadSetting1361(SettingHandle1361* handle) {
        return *GetStringSlot(rvk());
    }

    /// <summary>
    /// Uses the same conditional fill on rvk with 1361.
    /// </summary>
    internal static unsafe SettingHandle1361* EnsureSettingDefault1361(SettingHandle1361* handle, char* defaultString) {
        DefaultSlot* slot = rvk();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(1361u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rvl slot, shared with EnsureSettingDefault1360.
    /// </summary>
    internal static unsafe char* ReadSetting1360(SettingHandle1360* handle) {
        return *GetStringSlot(rvl());
    }

    /// <summary>
    /// Uses the same conditional fill on rvl with 1360.
    /// </summary>
    internal static unsafe SettingHandle1360* EnsureSettingDefault1360(SettingHandle1360* handle, char* defaultString) {
        DefaultSlot* slot = rvl();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(1360u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rvm slot, shared with EnsureSettingDefault1359.
    /// </summary>
    internal static unsafe char* ReadSetting1359(SettingHandle1359* handle) {
        return *GetStringSlot(rvm());
    }

    /// <summary>
    /// Uses the same conditional fill on rvm with 1359.
    /// </summary>
    internal static unsafe SettingHandle1359* EnsureSettingDefault1359(SettingHandle1359* handle, char* defaultString) {
        DefaultSlot* slot = rvm();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(1359u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Reads the rvn slot, shared with EnsureSettingDefault1358.
    /// </summary>
    internal static unsafe char* ReadSetting1358(SettingHandle1358* handle) {
        return *GetStringSlot(rvn());
    }

    /// <summary>
    /// Uses the same conditional fill on rvn with 1358. If the slot is already set, the handle
    /// comes straight back.
    /// </summary>
    internal static unsafe SettingHandle1358* EnsureSettingDefault1358(SettingHandle1358* handle, char* defaultString) {
        DefaultSlot* slot = rvn();
        if (*GetStringSlot(slot) == null) {
            ClearStringBuffer(1358u, GetStringSlot(slot));
            if (*GetStringSlot(slot) == null) {
                SetStringValue(slot, defaultString);
            }
        }
        return handle;
    }

    /// <summary>
    /// Takes a DefaultSlotAae pointer rather than a SettingHandle type, but like the other readers
    /// returns the string pointer stored in the slot from rvo, or null if none has been stored.
    /// </summary>
    internal static unsafe char* ReadSetting1357(DefaultSlotAae* handle) {
        return *GetStringSlot(rvo());
    }
}
