/*
 * Species object built on TB_Object that also carries a reference name, which is saved and loaded
 * with the object and can be set by casting a Grasshopper string. The static constructor fills the
 * shared Class once, before the type is first used. Casting from a string stores the name and then
 * tries to load the object from the active document, so the cast succeeds only when that load
 * does.
 */
using System;
using System.Runtime.InteropServices;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;

using Rhino;
using Rhino.DocObjects.Tables;
using Rhino.Geometry;
using Rhino.DocObjects;

namespace Lands.Grasshopper.Types
{
  public partial class GarlaViaSpecie: Quavevia.Grasshopper.Types.TB_Object, IGH_BakeAwareData
  {
    public GarlaViaSpecie(TbDbObjectId id)
      : base(id)
    {
      mpReferenceName = "";
    }

    public GarlaViaSpecie()
    {
      mpReferenceName = "";
    }

    static unsafe GarlaViaSpecie()
    {
      Class = Module1.CreateSpecieClass();
    }

    private void ReleaseManagedResources()
    {
    }

    public override string TypeName
    {
      get 
      {
        string wRetVal = "species";

        return wRetVal;
      }
    }

    public override bool Write(GH_IWriter pWriter)
    {
      bool wRetVal;

      if (!base.Write(pWriter))
      {
        wRetVal = false;
      }

      else
      {
        // The name is written after the base data under the key RefName, which Read must use too;
        // when the base write fails, the name is not written.
        pWriter.SetString("RefName", mpReferenceName);
        wRetVal = true;
      }

      return wRetVal;
    }

    public override bool Read(GH_IReader pReader)
    {
      bool wRetVal;

      if (!base.Read(pReader))
      {
        wRetVal = false;
      }

      else
      {
        // Read mirrors Write: when the base read fails, the name is left unchanged.
        mpReferenceName = pReader.GetString("RefName");
        wRetVal = true;
      }

      return wRetVal;
    }

    public virtual bool BakeGeometry(RhinoDoc pDoc, ObjectAttributes pObjectAttribs, out System.Guid pObjectGuid)
    {
      bool wRetVal;
      // The out id is set to Guid.Empty first, so it is assigned on every path.
      pObjectGuid = System.Guid.Empty;

      if (IsReferencedObject)
      {
        wRetVal = false; // It's a reference object - do NOT bake species twice.
      }

      else
      {
        wRetVal = false;
      }

      return wRetVal;
    }

    public string ReferenceName
    {
      get
      {
        return mpReferenceName;
      }
    }

    override public bool CastFrom(object pObject)
    {
      bool wRetVal;
      GH_Goo<string> wpReferenceName = pObject as GH_String;

      if (wpReferenceName != null)
      {
        mpReferenceName = wpReferenceName.Value;
        wRetVal = LoadObject(RhinoDoc.ActiveDoc);
      }

      else
      {
        wRetVal = base.CastFrom(pObject);
      }

      return wRetVal;
    }

    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    override protected void Dispose(bool pDisposing)
    {
      if (pDisposing)
      {
        // The finally block runs base.Dispose(true) even if releasing managed resources throws.
        try
        {
          ReleaseManagedResources();
        }

        finally
        {
          base.Dispose(true);
        }
      }

      else
      {
        base.Dispose(false);
      }
    }
  }
}
