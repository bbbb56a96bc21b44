internal partial class Module1
{
	/// <summary>
	/// Fills the string cell reached through qmk's slot at most once. If the cell is already
	/// non-null, nothing runs. Otherwise ClearStringBuffer(302u, cell) gets the first chance to set
	/// it, and pDefaultString is stored only if the cell is still null afterwards. Returns self
	/// unchanged so calls can be chained; self is never read.
	/// </summary>
	internal static unsafe MessageIdUnnumbered* LoadString302(MessageIdUnnumbered* self, char* pDefaultString)
	{
		// The slot is fetched once and reused for every GetStringSlot call below, so both null
		// checks and the final write all act on the same cell.
		DefaultSlot* slot = qmk();
		// This null test makes repeat calls cheap and idempotent. Once any value sits in the cell,
		// ClearStringBuffer and the default are both skipped, so a second LoadString302 with a
		// different default changes nothing.
		if (*GetStringSlot(slot) == null)
		{
			// Passes the cell's address rather than its value, so this call is able to write a
			// string into the cell. The 302u literal is the same number as in the method name.
			ClearStringBuffer(302u, GetStringSlot(slot));
			// The cell must be read again after the call. Without this second check the default
			// would overwrite whatever ClearStringBuffer had just stored.
			if (*GetStringSlot(slot) == null)
			{
				// Reached only when both checks saw null. Example: a first LoadString302(p, d) on
				// a null cell, where ClearStringBuffer leaves it null, ends with
				// SetStringValue(slot, d). A later LoadString302(p, d2) then finds the cell set
				// and keeps d.
				SetStringValue(slot, pDefaultString);
			}
		}
		// The same pointer that came in goes back out, whichever branch ran.
		return self;
	}

	/// <summary>
	/// Reads the cell of qml's slot, the slot LoadString301 fills, so both must keep using qml to
	/// stay paired. It neither loads nor checks. Before LoadString301 has set the cell the result
	/// can be null, because the loader itself tests that cell for null. self is ignored.
	/// </summary>
	internal static unsafe char* GetString301(StringSlot301* self)
	{
		// The cell is dereferenced straight away, so the pointer returned is whatever was stored
		// at the moment of the call.
		char* value = *GetStringSlot(qml());
		return value;
	}

	/// <summary>
	/// Does the same once-only fill on qml's slot with 301u. For example, when the cell already
	/// holds a value from an earlier call, the method skips straight to returning self.
	/// </summary>
	internal static unsafe StringSlot301* LoadString301(StringSlot301* self, char* pDefaultString)
	{
		DefaultSlot* slot = qml();
		if (*GetStringSlot(slot) == null)
		{
			// Runs only for an empty cell. The cell is re-read afterwards so that a value written
			// here is not replaced by the default.
			ClearStringBuffer(301u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Returns the qmm cell that LoadString252 fills, without loading it first.
	/// </summary>
	internal static unsafe char* GetString252(StringSlot252* self)
	{
		char* value = *GetStringSlot(qmm());
		return value;
	}

	/// <summary>
	/// Fills the qmm cell once: ClearStringBuffer(252u, cell) runs first, and pDefaultString is
	/// used only if the cell stays null.
	/// </summary>
	internal static unsafe StringSlot252* LoadString252(StringSlot252* self, char* pDefaultString)
	{
		DefaultSlot* slot = qmm();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(252u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qmn cell, which can still be null before LoadString200 has run.
	/// </summary>
	internal static unsafe char* GetString200(StringSlot200* self)
	{
		char* value = *GetStringSlot(qmn());
		return value;
	}

	/// <summary>
	/// On the qmn slot with 200u. Once the cell is filled, the call does nothing but return self.
	/// </summary>
	internal static unsafe StringSlot200* LoadString200(StringSlot200* self, char* pDefaultString)
	{
		DefaultSlot* slot = qmn();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(200u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qmo cell that LoadString205 writes; self is not used.
	/// </summary>
	internal static unsafe char* GetString205(StringSlot205* self)
	{
		char* value = *GetStringSlot(qmo());
		return value;
	}

	/// <summary>
	/// Fills the qmo cell with 205u and then with the default, each step only while the cell is
	/// still null.
	/// </summary>
	internal static unsafe StringSlot205* LoadString205(StringSlot205* self, char* pDefaultString)
	{
		DefaultSlot* slot = qmo();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(205u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// The result comes from qmp, the slot that LoadString204 fills.
	/// </summary>
	internal static unsafe char* GetString204(StringSlot204* self)
	{
		char* value = *GetStringSlot(qmp());
		return value;
	}

	/// <summary>
	/// On qmp, ClearStringBuffer(204u, …) runs only for an empty cell, and the default is stored
	/// only if that call left the cell empty.
	/// </summary>
	internal static unsafe StringSlot204* LoadString204(StringSlot204* self, char* pDefaultString)
	{
		DefaultSlot* slot = qmp();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(204u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qmq cell without triggering LoadString203.
	/// </summary>
	internal static unsafe char* GetString203(StringSlot203* self)
	{
		char* value = *GetStringSlot(qmq());
		return value;
	}

	/// <summary>
	/// After a first call has set the qmq cell, a second call skips both steps, so the second
	/// call's default is ignored.
	/// </summary>
	internal static unsafe StringSlot203* LoadString203(StringSlot203* self, char* pDefaultString)
	{
		DefaultSlot* slot = qmq();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(203u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qng cell, paired with LoadString300.
	/// </summary>
	internal static unsafe char* GetString300(StringSlot300* self)
	{
		char* value = *GetStringSlot(qng());
		return value;
	}

	/// <summary>
	/// Uses 300u with the qng slot. Returning self lets the caller chain further calls.
	/// </summary>
	internal static unsafe StringSlot300* LoadString300(StringSlot300* self, char* pDefaultString)
	{
		DefaultSlot* slot = qng();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(300u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qnh cell that LoadString251 fills.
	/// </summary>
	internal static unsafe char* GetString251(StringSlot251* self)
	{
		char* value = *GetStringSlot(qnh());
		return value;
	}

	/// <summary>
	/// Fills the qnh cell once, passing 251u; the default is the last resort.
	/// </summary>
	internal static unsafe StringSlot251* LoadString251(StringSlot251* self, char* pDefaultString)
	{
		DefaultSlot* slot = qnh();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(251u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qni cell; there is no null check, so the caller receives null if the cell is
	/// empty.
	/// </summary>
	internal static unsafe char* GetString250(StringSlot250* self)
	{
		char* value = *GetStringSlot(qni());
		return value;
	}

	/// <summary>
	/// On qni with 250u. If ClearStringBuffer stores a value, pDefaultString is never touched.
	/// </summary>
	internal static unsafe StringSlot250* LoadString250(StringSlot250* self, char* pDefaultString)
	{
		DefaultSlot* slot = qni();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(250u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qnj cell that LoadString201 fills.
	/// </summary>
	internal static unsafe char* GetString201(StringSlot201* self)
	{
		char* value = *GetStringSlot(qnj());
		return value;
	}

	/// <summary>
	/// Fills the qnj cell once using 201u, falling back to the default.
	/// </summary>
	internal static unsafe StringSlot201* LoadString201(StringSlot201* self, char* pDefaultString)
	{
		DefaultSlot* slot = qnj();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(201u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads qnw, the slot that LoadString206 fills.
	/// </summary>
	internal static unsafe char* GetString206(StringSlot206* self)
	{
		char* value = *GetStringSlot(qnw());
		return value;
	}

	/// <summary>
	/// Fills qnw: 206u goes to ClearStringBuffer first, and SetStringValue runs only on a null
	/// result.
	/// </summary>
	internal static unsafe StringSlot206* LoadString206(StringSlot206* self, char* pDefaultString)
	{
		DefaultSlot* slot = qnw();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(206u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qnx cell for the 209 pair.
	/// </summary>
	internal static unsafe char* GetString209(StringSlot209* self)
	{
		char* value = *GetStringSlot(qnx());
		return value;
	}

	/// <summary>
	/// Fills qnx once with 209u; a call after that returns self without any work.
	/// </summary>
	internal static unsafe StringSlot209* LoadString209(StringSlot209* self, char* pDefaultString)
	{
		DefaultSlot* slot = qnx();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(209u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qny cell written by LoadString208.
	/// </summary>
	internal static unsafe char* GetString208(StringSlot208* self)
	{
		char* value = *GetStringSlot(qny());
		return value;
	}

	/// <summary>
	/// On qny with 208u. The cell is tested both before and after ClearStringBuffer.
	/// </summary>
	internal static unsafe StringSlot208* LoadString208(StringSlot208* self, char* pDefaultString)
	{
		DefaultSlot* slot = qny();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(208u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qnz cell that LoadString207 fills.
	/// </summary>
	internal static unsafe char* GetString207(StringSlot207* self)
	{
		char* value = *GetStringSlot(qnz());
		return value;
	}

	/// <summary>
	/// Fills the qnz cell once, giving ClearStringBuffer(207u, …) priority over the default.
	/// </summary>
	internal static unsafe StringSlot207* LoadString207(StringSlot207* self, char* pDefaultString)
	{
		DefaultSlot* slot = qnz();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(207u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qoq cell for the 305 pair.
	/// </summary>
	internal static unsafe char* GetString305(StringSlot305* self)
	{
		char* value = *GetStringSlot(qoq());
		return value;
	}

	/// <summary>
	/// Fills qoq once with 305u and then the default.
	/// </summary>
	internal static unsafe StringSlot305* LoadString305(StringSlot305* self, char* pDefaultString)
	{
		DefaultSlot* slot = qoq();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(305u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qor cell that LoadString304 fills.
	/// </summary>
	internal static unsafe char* GetString304(StringSlot304* self)
	{
		char* value = *GetStringSlot(qor());
		return value;
	}

	/// <summary>
	/// On qor with 304u. Example: with the cell already set, neither ClearStringBuffer nor
	/// SetStringValue is called.
	/// </summary>
	internal static unsafe StringSlot304* LoadString304(StringSlot304* self, char* pDefaultString)
	{
		DefaultSlot* slot = qor();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(304u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qos cell; nothing here ever writes to it.
	/// </summary>
	internal static unsafe char* GetString255(StringSlot255* self)
	{
		char* value = *GetStringSlot(qos());
		return value;
	}

	/// <summary>
	/// Fills qos once, passing 255u before trying pDefaultString.
	/// </summary>
	internal static unsafe StringSlot255* LoadString255(StringSlot255* self, char* pDefaultString)
	{
		DefaultSlot* slot = qos();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(255u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qot cell for the 214 pair.
	/// </summary>
	internal static unsafe char* GetString214(StringSlot214* self)
	{
		char* value = *GetStringSlot(qot());
		return value;
	}

	/// <summary>
	/// Fills qot once with 214u and then the default.
	/// </summary>
	internal static unsafe StringSlot214* LoadString214(StringSlot214* self, char* pDefaultString)
	{
		DefaultSlot* slot = qot();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(214u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qou cell that LoadString213 writes.
	/// </summary>
	internal static unsafe char* GetString213(StringSlot213* self)
	{
		char* value = *GetStringSlot(qou());
		return value;
	}

	/// <summary>
	/// On qou with 213u. The second null check protects a value that ClearStringBuffer has stored.
	/// </summary>
	internal static unsafe StringSlot213* LoadString213(StringSlot213* self, char* pDefaultString)
	{
		DefaultSlot* slot = qou();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(213u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qov cell for the 212 pair.
	/// </summary>
	internal static unsafe char* GetString212(StringSlot212* self)
	{
		char* value = *GetStringSlot(qov());
		return value;
	}

	/// <summary>
	/// Fills qov once, using 212u and then the default.
	/// </summary>
	internal static unsafe StringSlot212* LoadString212(StringSlot212* self, char* pDefaultString)
	{
		DefaultSlot* slot = qov();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(212u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qpm cell that LoadString303 fills.
	/// </summary>
	internal static unsafe char* GetString303(StringSlot303* self)
	{
		char* value = *GetStringSlot(qpm());
		return value;
	}

	/// <summary>
	/// Fills qpm once with 303u; a later call is a no-op.
	/// </summary>
	internal static unsafe StringSlot303* LoadString303(StringSlot303* self, char* pDefaultString)
	{
		DefaultSlot* slot = qpm();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(303u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qpn cell for the 254 pair.
	/// </summary>
	internal static unsafe char* GetString254(StringSlot254* self)
	{
		char* value = *GetStringSlot(qpn());
		return value;
	}

	/// <summary>
	/// On qpn with 254u. The default is stored only when both null checks hold.
	/// </summary>
	internal static unsafe StringSlot254* LoadString254(StringSlot254* self, char* pDefaultString)
	{
		DefaultSlot* slot = qpn();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(254u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qpo cell that LoadString253 fills.
	/// </summary>
	internal static unsafe char* GetString253(StringSlot253* self)
	{
		char* value = *GetStringSlot(qpo());
		return value;
	}

	/// <summary>
	/// Fills qpo once, passing 253u first.
	/// </summary>
	internal static unsafe StringSlot253* LoadString253(StringSlot253* self, char* pDefaultString)
	{
		DefaultSlot* slot = qpo();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(253u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads qpp, the slot shared with LoadString211.
	/// </summary>
	internal static unsafe char* GetString211(StringSlot211* self)
	{
		char* value = *GetStringSlot(qpp());
		return value;
	}

	/// <summary>
	/// Fills qpp once with 211u and then the default.
	/// </summary>
	internal static unsafe StringSlot211* LoadString211(StringSlot211* self, char* pDefaultString)
	{
		DefaultSlot* slot = qpp();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(211u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qpq cell for the 210 pair.
	/// </summary>
	internal static unsafe char* GetString210(StringSlot210* self)
	{
		char* value = *GetStringSlot(qpq());
		return value;
	}

	/// <summary>
	/// On qpq with 210u. Once the cell is set, every later default is ignored.
	/// </summary>
	internal static unsafe StringSlot210* LoadString210(StringSlot210* self, char* pDefaultString)
	{
		DefaultSlot* slot = qpq();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(210u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qpy cell that LoadString217 fills.
	/// </summary>
	internal static unsafe char* GetString217(StringSlot217* self)
	{
		char* value = *GetStringSlot(qpy());
		return value;
	}

	/// <summary>
	/// Fills qpy once, trying 217u before the default.
	/// </summary>
	internal static unsafe StringSlot217* LoadString217(StringSlot217* self, char* pDefaultString)
	{
		DefaultSlot* slot = qpy();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(217u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qqw cell for the 313 pair.
	/// </summary>
	internal static unsafe char* GetString313(StringSlot313* self)
	{
		char* value = *GetStringSlot(qqw());
		return value;
	}

	/// <summary>
	/// Fills qqw once with 313u and then the default.
	/// </summary>
	internal static unsafe StringSlot313* LoadString313(StringSlot313* self, char* pDefaultString)
	{
		DefaultSlot* slot = qqw();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(313u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qqx cell that LoadString312 fills.
	/// </summary>
	internal static unsafe char* GetString312(StringSlot312* self)
	{
		char* value = *GetStringSlot(qqx());
		return value;
	}

	/// <summary>
	/// On qqx with 312u. The default is used only if the cell is still null after
	/// ClearStringBuffer.
	/// </summary>
	internal static unsafe StringSlot312* LoadString312(StringSlot312* self, char* pDefaultString)
	{
		DefaultSlot* slot = qqx();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(312u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qqy cell for the 311 pair.
	/// </summary>
	internal static unsafe char* GetString311(StringSlot311* self)
	{
		char* value = *GetStringSlot(qqy());
		return value;
	}

	/// <summary>
	/// Fills qqy once, passing 311u first.
	/// </summary>
	internal static unsafe StringSlot311* LoadString311(StringSlot311* self, char* pDefaultString)
	{
		DefaultSlot* slot = qqy();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(311u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qqz cell that LoadString310 fills.
	/// </summary>
	internal static unsafe char* GetString310(StringSlot310* self)
	{
		char* value = *GetStringSlot(qqz());
		return value;
	}

	/// <summary>
	/// Fills qqz once with 310u and then the default.
	/// </summary>
	internal static unsafe StringSlot310* LoadString310(StringSlot310* self, char* pDefaultString)
	{
		DefaultSlot* slot = qqz();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(310u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qra cell for the 309 pair.
	/// </summary>
	internal static unsafe char* GetString309(StringSlot309* self)
	{
		char* value = *GetStringSlot(qra());
		return value;
	}

	/// <summary>
	/// On qra with 309u. A non-null cell makes the call return self immediately.
	/// </summary>
	internal static unsafe StringSlot309* LoadString309(StringSlot309* self, char* pDefaultString)
	{
		DefaultSlot* slot = qra();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(309u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qrb cell that LoadString308 fills.
	/// </summary>
	internal static unsafe char* GetString308(StringSlot308* self)
	{
		char* value = *GetStringSlot(qrb());
		return value;
	}

	/// <summary>
	/// Fills qrb once, trying 308u before the default.
	/// </summary>
	internal static unsafe StringSlot308* LoadString308(StringSlot308* self, char* pDefaultString)
	{
		DefaultSlot* slot = qrb();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(308u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qrc cell for the 307 pair.
	/// </summary>
	internal static unsafe char* GetString307(StringSlot307* self)
	{
		char* value = *GetStringSlot(qrc());
		return value;
	}

	/// <summary>
	/// Fills qrc once with 307u and then the default.
	/// </summary>
	internal static unsafe StringSlot307* LoadString307(StringSlot307* self, char* pDefaultString)
	{
		DefaultSlot* slot = qrc();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(307u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qrd cell that LoadString263 fills.
	/// </summary>
	internal static unsafe char* GetString263(StringSlot263* self)
	{
		char* value = *GetStringSlot(qrd());
		return value;
	}

	/// <summary>
	/// On qrd with 263u. The cell is tested both before and after ClearStringBuffer.
	/// </summary>
	internal static unsafe StringSlot263* LoadString263(StringSlot263* self, char* pDefaultString)
	{
		DefaultSlot* slot = qrd();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(263u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qre cell for the 222 pair.
	/// </summary>
	internal static unsafe char* GetString222(StringSlot222* self)
	{
		char* value = *GetStringSlot(qre());
		return value;
	}

	/// <summary>
	/// Fills qre once, passing 222u first.
	/// </summary>
	internal static unsafe StringSlot222* LoadString222(StringSlot222* self, char* pDefaultString)
	{
		DefaultSlot* slot = qre();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(222u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qrf cell that LoadString221 fills.
	/// </summary>
	internal static unsafe char* GetString221(StringSlot221* self)
	{
		char* value = *GetStringSlot(qrf());
		return value;
	}

	/// <summary>
	/// Fills qrf once with 221u and then the default.
	/// </summary>
	internal static unsafe StringSlot221* LoadString221(StringSlot221* self, char* pDefaultString)
	{
		DefaultSlot* slot = qrf();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(221u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qrg cell for the 220 pair.
	/// </summary>
	internal static unsafe char* GetString220(StringSlot220* self)
	{
		char* value = *GetStringSlot(qrg());
		return value;
	}

	/// <summary>
	/// On qrg with 220u. A repeat call leaves the stored value as it is.
	/// </summary>
	internal static unsafe StringSlot220* LoadString220(StringSlot220* self, char* pDefaultString)
	{
		DefaultSlot* slot = qrg();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(220u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qso cell that LoadString223 fills.
	/// </summary>
	internal static unsafe char* GetString223(StringSlot223* self)
	{
		char* value = *GetStringSlot(qso());
		return value;
	}

	/// <summary>
	/// Fills qso once, trying 223u before the default.
	/// </summary>
	internal static unsafe StringSlot223* LoadString223(StringSlot223* self, char* pDefaultString)
	{
		DefaultSlot* slot = qso();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(223u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qsp cell for the 306 pair.
	/// </summary>
	internal static unsafe char* GetString306(StringSlot306* self)
	{
		char* value = *GetStringSlot(qsp());
		return value;
	}

	/// <summary>
	/// Fills qsp once with 306u and then the default.
	/// </summary>
	internal static unsafe StringSlot306* LoadString306(StringSlot306* self, char* pDefaultString)
	{
		DefaultSlot* slot = qsp();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(306u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qsq cell that LoadString262 fills.
	/// </summary>
	internal static unsafe char* GetString262(StringSlot262* self)
	{
		char* value = *GetStringSlot(qsq());
		return value;
	}

	/// <summary>
	/// On qsq with 262u. The default is stored only when both null checks hold.
	/// </summary>
	internal static unsafe StringSlot262* LoadString262(StringSlot262* self, char* pDefaultString)
	{
		DefaultSlot* slot = qsq();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(262u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qsr cell for the 261 pair.
	/// </summary>
	internal static unsafe char* GetString261(StringSlot261* self)
	{
		char* value = *GetStringSlot(qsr());
		return value;
	}

	/// <summary>
	/// Fills qsr once, passing 261u first.
	/// </summary>
	internal static unsafe StringSlot261* LoadString261(StringSlot261* self, char* pDefaultString)
	{
		DefaultSlot* slot = qsr();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(261u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qss cell that LoadString260 fills.
	/// </summary>
	internal static unsafe char* GetString260(StringSlot260* self)
	{
		char* value = *GetStringSlot(qss());
		return value;
	}

	/// <summary>
	/// Fills qss once with 260u and then the default.
	/// </summary>
	internal static unsafe StringSlot260* LoadString260(StringSlot260* self, char* pDefaultString)
	{
		DefaultSlot* slot = qss();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(260u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qst cell for the 259 pair.
	/// </summary>
	internal static unsafe char* GetString259(StringSlot259* self)
	{
		char* value = *GetStringSlot(qst());
		return value;
	}

	/// <summary>
	/// On qst with 259u. Once set, the cell is never overwritten by this method.
	/// </summary>
	internal static unsafe StringSlot259* LoadString259(StringSlot259* self, char* pDefaultString)
	{
		DefaultSlot* slot = qst();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(259u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qsu cell that LoadString258 fills.
	/// </summary>
	internal static unsafe char* GetString258(StringSlot258* self)
	{
		char* value = *GetStringSlot(qsu());
		return value;
	}

	/// <summary>
	/// Fills qsu once, trying 258u before the default.
	/// </summary>
	internal static unsafe StringSlot258* LoadString258(StringSlot258* self, char* pDefaultString)
	{
		DefaultSlot* slot = qsu();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(258u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qsv cell for the 257 pair.
	/// </summary>
	internal static unsafe char* GetString257(StringSlot257* self)
	{
		char* value = *GetStringSlot(qsv());
		return value;
	}

	/// <summary>
	/// Fills qsv once with 257u and then the default.
	/// </summary>
	internal static unsafe StringSlot257* LoadString257(StringSlot257* self, char* pDefaultString)
	{
		DefaultSlot* slot = qsv();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(257u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qsw cell that LoadString256 fills.
	/// </summary>
	internal static unsafe char* GetString256(StringSlot256* self)
	{
		char* value = *GetStringSlot(qsw());
		return value;
	}

	/// <summary>
	/// On qsw with 256u. The second check keeps any value that ClearStringBuffer wrote.
	/// </summary>
	internal static unsafe StringSlot256* LoadString256(StringSlot256* self, char* pDefaultString)
	{
		DefaultSlot* slot = qsw();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(256u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qsx cell for the 219 pair.
	/// </summary>
	internal static unsafe char* GetString219(StringSlot219* self)
	{
		char* value = *GetStringSlot(qsx());
		return value;
	}

	/// <summary>
	/// Fills qsx once, passing 219u first.
	/// </summary>
	internal static unsafe StringSlot219* LoadString219(StringSlot219* self, char* pDefaultString)
	{
		DefaultSlot* slot = qsx();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(219u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qsy cell that LoadString218 fills.
	/// </summary>
	internal static unsafe char* GetString218(StringSlot218* self)
	{
		char* value = *GetStringSlot(qsy());
		return value;
	}

	/// <summary>
	/// Fills qsy once with 218u and then the default.
	/// </summary>
	internal static unsafe StringSlot218* LoadString218(StringSlot218* self, char* pDefaultString)
	{
		DefaultSlot* slot = qsy();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(218u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qtq cell for the 226 pair.
	/// </summary>
	internal static unsafe char* GetString226(StringSlot226* self)
	{
		char* value = *GetStringSlot(qtq());
		return value;
	}

	/// <summary>
	/// On qtq with 226u. A filled cell makes the call a no-op.
	/// </summary>
	internal static unsafe StringSlot226* LoadString226(StringSlot226* self, char* pDefaultString)
	{
		DefaultSlot* slot = qtq();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(226u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qtr cell that LoadString225 fills.
	/// </summary>
	internal static unsafe char* GetString225(StringSlot225* self)
	{
		char* value = *GetStringSlot(qtr());
		return value;
	}

	/// <summary>
	/// Fills qtr once, trying 225u before the default.
	/// </summary>
	internal static unsafe StringSlot225* LoadString225(StringSlot225* self, char* pDefaultString)
	{
		DefaultSlot* slot = qtr();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(225u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qts cell for the 224 pair.
	/// </summary>
	internal static unsafe char* GetString224(StringSlot224* self)
	{
		char* value = *GetStringSlot(qts());
		return value;
	}

	/// <summary>
	/// Fills qts once with 224u and then the default.
	/// </summary>
	internal static unsafe StringSlot224* LoadString224(StringSlot224* self, char* pDefaultString)
	{
		DefaultSlot* slot = qts();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(224u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qty cell that LoadString227 fills.
	/// </summary>
	internal static unsafe char* GetString227(StringSlot227* self)
	{
		char* value = *GetStringSlot(qty());
		return value;
	}

	/// <summary>
	/// On qty with 227u. The default is used only if the cell is still null after
	/// ClearStringBuffer.
	/// </summary>
	internal static unsafe StringSlot227* LoadString227(StringSlot227* self, char* pDefaultString)
	{
		DefaultSlot* slot = qty();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(227u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qum cell for the 316 pair.
	/// </summary>
	internal static unsafe char* GetString316(StringSlot316* self)
	{
		char* value = *GetStringSlot(qum());
		return value;
	}

	/// <summary>
	/// Fills qum once, passing 316u first.
	/// </summary>
	internal static unsafe StringSlot316* LoadString316(StringSlot316* self, char* pDefaultString)
	{
		DefaultSlot* slot = qum();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(316u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qun cell that LoadString315 fills.
	/// </summary>
	internal static unsafe char* GetString315(StringSlot315* self)
	{
		char* value = *GetStringSlot(qun());
		return value;
	}

	/// <summary>
	/// Fills qun once with 315u and then the default.
	/// </summary>
	internal static unsafe StringSlot315* LoadString315(StringSlot315* self, char* pDefaultString)
	{
		DefaultSlot* slot = qun();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(315u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the quo cell for the 266 pair.
	/// </summary>
	internal static unsafe char* GetString266(StringSlot266* self)
	{
		char* value = *GetStringSlot(quo());
		return value;
	}

	/// <summary>
	/// On quo with 266u. A second call with another default changes nothing.
	/// </summary>
	internal static unsafe StringSlot266* LoadString266(StringSlot266* self, char* pDefaultString)
	{
		DefaultSlot* slot = quo();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(266u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qup cell that LoadString232 fills.
	/// </summary>
	internal static unsafe char* GetString232(StringSlot232* self)
	{
		char* value = *GetStringSlot(qup());
		return value;
	}

	/// <summary>
	/// Fills qup once, trying 232u before the default.
	/// </summary>
	internal static unsafe StringSlot232* LoadString232(StringSlot232* self, char* pDefaultString)
	{
		DefaultSlot* slot = qup();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(232u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the quq cell for the 231 pair.
	/// </summary>
	internal static unsafe char* GetString231(StringSlot231* self)
	{
		char* value = *GetStringSlot(quq());
		return value;
	}

	/// <summary>
	/// Fills quq once with 231u and then the default.
	/// </summary>
	internal static unsafe StringSlot231* LoadString231(StringSlot231* self, char* pDefaultString)
	{
		DefaultSlot* slot = quq();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(231u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qur cell that LoadString230 fills.
	/// </summary>
	internal static unsafe char* GetString230(StringSlot230* self)
	{
		char* value = *GetStringSlot(qur());
		return value;
	}

	/// <summary>
	/// On qur with 230u. The cell is tested both before and after ClearStringBuffer.
	/// </summary>
	internal static unsafe StringSlot230* LoadString230(StringSlot230* self, char* pDefaultString)
	{
		DefaultSlot* slot = qur();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(230u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qvy cell for the 314 pair.
	/// </summary>
	internal static unsafe char* GetString314(StringSlot314* self)
	{
		char* value = *GetStringSlot(qvy());
		return value;
	}

	/// <summary>
	/// Fills qvy once, passing 314u first.
	/// </summary>
	internal static unsafe StringSlot314* LoadString314(StringSlot314* self, char* pDefaultString)
	{
		DefaultSlot* slot = qvy();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(314u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qvz cell that LoadString265 fills.
	/// </summary>
	internal static unsafe char* GetString265(StringSlot265* self)
	{
		char* value = *GetStringSlot(qvz());
		return value;
	}

	/// <summary>
	/// Fills qvz once with 265u and then the default.
	/// </summary>
	internal static unsafe StringSlot265* LoadString265(StringSlot265* self, char* pDefaultString)
	{
		DefaultSlot* slot = qvz();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(265u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qwa cell for the 111 pair.
	/// </summary>
	internal static unsafe char* GetString111(StringSlot111* self)
	{
		char* value = *GetStringSlot(qwa());
		return value;
	}

	/// <summary>
	/// On qwa with 111u. Once the cell is set, the method only returns self.
	/// </summary>
	internal static unsafe StringSlot111* LoadString111(StringSlot111* self, char* pDefaultString)
	{
		DefaultSlot* slot = qwa();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(111u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qwb cell that LoadString110 fills.
	/// </summary>
	internal static unsafe char* GetString110(StringSlot110* self)
	{
		char* value = *GetStringSlot(qwb());
		return value;
	}

	/// <summary>
	/// Fills qwb once, trying 110u before the default.
	/// </summary>
	internal static unsafe StringSlot110* LoadString110(StringSlot110* self, char* pDefaultString)
	{
		DefaultSlot* slot = qwb();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(110u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qwc cell for the 109 pair.
	/// </summary>
	internal static unsafe char* GetString109(StringSlot109* self)
	{
		char* value = *GetStringSlot(qwc());
		return value;
	}

	/// <summary>
	/// Fills qwc once with 109u and then the default.
	/// </summary>
	internal static unsafe StringSlot109* LoadString109(StringSlot109* self, char* pDefaultString)
	{
		DefaultSlot* slot = qwc();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(109u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qwd cell that LoadString108 fills.
	/// </summary>
	internal static unsafe char* GetString108(StringSlot108* self)
	{
		char* value = *GetStringSlot(qwd());
		return value;
	}

	/// <summary>
	/// On qwd with 108u. The default is stored only when both null checks hold.
	/// </summary>
	internal static unsafe StringSlot108* LoadString108(StringSlot108* self, char* pDefaultString)
	{
		DefaultSlot* slot = qwd();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(108u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qwe cell for the 107 pair.
	/// </summary>
	internal static unsafe char* GetString107(StringSlot107* self)
	{
		char* value = *GetStringSlot(qwe());
		return value;
	}

	/// <summary>
	/// Fills qwe once, passing 107u first.
	/// </summary>
	internal static unsafe StringSlot107* LoadString107(StringSlot107* self, char* pDefaultString)
	{
		DefaultSlot* slot = qwe();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(107u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qwf cell that LoadString106 fills.
	/// </summary>
	internal static unsafe char* GetString106(StringSlot106* self)
	{
		char* value = *GetStringSlot(qwf());
		return value;
	}

	/// <summary>
	/// Fills qwf once with 106u and then the default.
	/// </summary>
	internal static unsafe StringSlot106* LoadString106(StringSlot106* self, char* pDefaultString)
	{
		DefaultSlot* slot = qwf();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(106u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qwg cell for the 105 pair.
	/// </summary>
	internal static unsafe char* GetString105(StringSlot105* self)
	{
		char* value = *GetStringSlot(qwg());
		return value;
	}

	/// <summary>
	/// On qwg with 105u. Any value already present is kept.
	/// </summary>
	internal static unsafe StringSlot105* LoadString105(StringSlot105* self, char* pDefaultString)
	{
		DefaultSlot* slot = qwg();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(105u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qwh cell that LoadString104 fills.
	/// </summary>
	internal static unsafe char* GetString104(StringSlot104* self)
	{
		char* value = *GetStringSlot(qwh());
		return value;
	}

	/// <summary>
	/// Fills qwh once, trying 104u before the default.
	/// </summary>
	internal static unsafe StringSlot104* LoadString104(StringSlot104* self, char* pDefaultString)
	{
		DefaultSlot* slot = qwh();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(104u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qwi cell for the 264 pair.
	/// </summary>
	internal static unsafe char* GetString264(StringSlot264* self)
	{
		char* value = *GetStringSlot(qwi());
		return value;
	}

	/// <summary>
	/// Fills qwi once with 264u and then the default.
	/// </summary>
	internal static unsafe StringSlot264* LoadString264(StringSlot264* self, char* pDefaultString)
	{
		DefaultSlot* slot = qwi();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(264u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qwj cell that LoadString229 fills.
	/// </summary>
	internal static unsafe char* GetString229(StringSlot229* self)
	{
		char* value = *GetStringSlot(qwj());
		return value;
	}

	/// <summary>
	/// On qwj with 229u. The second check stops the default from replacing a value that
	/// ClearStringBuffer stored.
	/// </summary>
	internal static unsafe StringSlot229* LoadString229(StringSlot229* self, char* pDefaultString)
	{
		DefaultSlot* slot = qwj();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(229u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qwk cell for the 228 pair.
	/// </summary>
	internal static unsafe char* GetString228(StringSlot228* self)
	{
		char* value = *GetStringSlot(qwk());
		return value;
	}

	/// <summary>
	/// Fills qwk once, passing 228u first.
	/// </summary>
	internal static unsafe StringSlot228* LoadString228(StringSlot228* self, char* pDefaultString)
	{
		DefaultSlot* slot = qwk();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(228u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qxo cell that LoadString502 fills.
	/// </summary>
	internal static unsafe char* GetString502(StringSlot502* self)
	{
		char* value = *GetStringSlot(qxo());
		return value;
	}

	/// <summary>
	/// Fills qxo once with 502u and then the default.
	/// </summary>
	internal static unsafe StringSlot502* LoadString502(StringSlot502* self, char* pDefaultString)
	{
		DefaultSlot* slot = qxo();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(502u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qxp cell for the 511 pair.
	/// </summary>
	internal static unsafe char* GetString511(StringSlot511* self)
	{
		char* value = *GetStringSlot(qxp());
		return value;
	}

	/// <summary>
	/// On qxp with 511u. A filled cell skips both steps.
	/// </summary>
	internal static unsafe StringSlot511* LoadString511(StringSlot511* self, char* pDefaultString)
	{
		DefaultSlot* slot = qxp();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(511u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qxq cell that LoadString501 fills.
	/// </summary>
	internal static unsafe char* GetString501(StringSlot501* self)
	{
		char* value = *GetStringSlot(qxq());
		return value;
	}

	/// <summary>
	/// Fills qxq once, trying 501u before the default.
	/// </summary>
	internal static unsafe StringSlot501* LoadString501(StringSlot501* self, char* pDefaultString)
	{
		DefaultSlot* slot = qxq();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(501u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qxr cell for the 452 pair.
	/// </summary>
	internal static unsafe char* GetString452(StringSlot452* self)
	{
		char* value = *GetStringSlot(qxr());
		return value;
	}

	/// <summary>
	/// Fills qxr once with 452u, and stores pDefaultString only if the cell is still null
	/// afterwards.
	/// </summary>
	internal static unsafe StringSlot452* LoadString452(StringSlot452* self, char* pDefaultString)
	{
		DefaultSlot* slot = qxr();
		if (*GetStringSlot(slot) == null)
		{
			ClearStringBuffer(452u, GetStringSlot(slot));
			if (*GetStringSlot(slot) == null)
			{
				SetStringValue(slot, pDefaultString);
			}
		}
		return self;
	}

	/// <summary>
	/// Reads the qxs cell the same way the GetString methods do, but takes a CachedStringSlot
	/// pointer, which it ignores. It never fills the cell, so it returns whatever is stored there,
	/// including null.
	/// </summary>
	internal static unsafe char* ReadCachedString(CachedStringSlot* self)
	{
		char* value = *GetStringSlot(qxs());
		return value;
	}
}
