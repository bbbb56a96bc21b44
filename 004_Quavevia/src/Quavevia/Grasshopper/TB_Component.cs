using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Attributes;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Special;
using Rhino.Geometry;
using GH_IO.Serialization;
using Belvavia;
using Quavevia.Grasshopper.Types;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Quavevia.Grasshopper
{
public abstract partial class TB_Component
: GH_Component
, IDisposable
{
  // 
  // count of basic input parameters.
  //
  protected 
  int                   mBasicInputParamsCount;

  // 
  // array of advanced input parameters.
  //
  protected List<IGH_Param> mAdvancedInputParams;

  // 
  // true if the advanced input params are show.
  //
  protected 
  bool                  mAdvancedInputParamsVisible;

  protected
  TB_Component( string name, string nickname, string description, string category, string subCategory )
  : base( name, nickname, description, category, subCategory ) 
  { 
    if (mAdvancedInputParams == null)
    {
      mBasicInputParamsCount = -1;
      mAdvancedInputParams = null;
    }
    mAdvancedInputParamsVisible = false;
  }

  protected 
  TB_Component() 
  {
    mBasicInputParamsCount = -1;
    mAdvancedInputParams = null;
    mAdvancedInputParamsVisible = false;
  }

  //
  // destruct the object entirely (finalize).
  //
  ~TB_Component() 
  { 
    Dispose(false); 
  }

  //
  // associated to the ~.
  //
  public sealed override void
  Dispose() 
  { 
    Dispose(true); 
    GC.SuppressFinalize(this); 
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected virtual void
  Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing ) 
  {
    if (disposing)
      DisposeUnmanaged(); 
    else
      DisposeManaged(); 
  }

  private void
  DisposeUnmanaged() 
  { 
    DisposeManaged(); 
  }

  private void
  DisposeManaged() 
  {
  }

  public int
  AddEnumParameter( GH_InputParamManager pManager, string name, string nickname, string description, GH_ParamAccess access, int default_value ) 
  {
    Param_Enum p = null;

    //
    // setup enum
    //
    p = new Param_Enum();

    if (p.Attributes == null)
    {
      p.Attributes = new GH_LinkedParamAttributes(p, Attributes);
    }

    p.Name = name;

    if (string.IsNullOrEmpty(nickname))
    {
      nickname = name;
    }

    p.NickName = nickname;

    if (description == null)
    {
      description = "";
    }

    if (description.Length == 0)
    {
      description = name;
    }

    p.Description = description;

    p.Access = access;
    p.SetPersistentData(new GH_Integer(default_value));

    int result = pManager.AddParameter(p);
    GC.KeepAlive(this);

    return result;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataString( IGH_DataAccess DA, int pos, ref string @string ) 
  {
    string sErrorMessage = null;

    if (DA.GetData(pos, ref @string) == false)
    {
      string paramName = Params.Input[pos].NickName;
      sErrorMessage = string.Format("Failed to collect '{0}' parameter.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessage);
      @string = null;
      return false;
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataStringNonEmpty( IGH_DataAccess DA, int pos, ref string @string ) 
  {
    GH_String goo = null;

// error messages
    string sErrorMessage = null;
    @string = null;

// init variables here
    goo = null;

    if (GetData(DA, pos, ref goo) == false)
    {
      GC.KeepAlive(this);
      return false;
    }

// 
// save string.
//
    @string = goo.Value;

    if (string.IsNullOrWhiteSpace(@string))
    {
      string paramName = Params.Input[pos].NickName;
      sErrorMessage = string.Format("Error to collect '{0}' parameter. String is empty", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessage);
      return false;
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataStringNonEmptyList( IGH_DataAccess DA, int pos, ref List<string> strings ) 
  {
    string baseString = null;
    string message = null;
    // error messages
    string sErrorMessage = null;
    baseString = null;
    message = null;
    sErrorMessage = null;
    strings = new List<string>();

    // retrive data
    if (DA.GetDataList(pos, strings) == false)
    {
      string paramName = Params.Input[pos].NickName;
      sErrorMessage = string.Format("Failed to collect '{0}' parameter.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessage);
      strings = null;
      return false;
    }

    // check validity of values
    if (strings.Count == 0)
    {
      string paramName = Params.Input[pos].NickName;
      message = string.Format("Error to collect '{0}' parameter. String list is empty", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, message);
      strings = null;
      return false;
    }
    foreach (string baseString_iterator in strings)
    {
      baseString = baseString_iterator;

      if (string.IsNullOrWhiteSpace(baseString))
      {
        string paramName = Params.Input[pos].NickName;
        message = string.Format("Error to collect '{0}' parameter. String is empty", paramName);
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, message);
        strings = null;
        GC.KeepAlive(this);
        return false;
      }
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool
  GetDataBoolean( IGH_DataAccess DA, int pos, bool* value ) 
  {
    // error messages
    string sErrorMessage = null;
    GH_Boolean goo = null;

    // init variables here
    sErrorMessage = null;
    goo = null;

    if (GetData(DA, pos, ref goo) == false)
    {
      string paramName = Params.Input[pos].NickName;
      sErrorMessage = string.Format("Failed to collect '{0}' parameter.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessage);
      return false;
    }
    else
    {
      *value = goo.Value;
      GC.KeepAlive(this);
      return true;
    }
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool
  GetDataInteger( IGH_DataAccess DA, int pos, int min, int max, int* value ) 
  {
    // error messages
    string sErrorMessage = null;
    GH_Integer goo = null;

    // init variables here
    sErrorMessage = null;
    goo = null;

    if (GetData(DA, pos, ref goo) == false)
    {
      GC.KeepAlive(this);
      return false;
    }
    else
    {
      *value = goo.Value;
    }

    if ((*value < min) || (*value > max))
    {
      string paramName = Params.Input[pos].NickName;
      sErrorMessage = string.Format("Parameter '{0}' with invalid value. Only ({1}-{2}) integers are accepted.", paramName, min, max);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessage);
      return false;
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool
  GetDataNumber( IGH_DataAccess DA, int pos, double* value ) 
  {
// error messages
    string sErrorMessage = null;
    GH_Number goo = null;

// init variables here
    sErrorMessage = null;
    goo = null;

    if (GetData(DA, pos, ref goo) == false)
    {
      GC.KeepAlive(this);
      return false;
    }
    else
    {
      *value = goo.Value;
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataNumberList( IGH_DataAccess DA, int pos, ref List<double> values, [MarshalAs(UnmanagedType.U1)] bool optional ) 
  {
    // error messages
    string sErrorMessage = null;
    values = new List<double>();

    // retrive data
    if (DA.GetDataList(pos, values) == false)
    {
      if (optional == false)
      {
        string paramName = Params.Input[pos].NickName;
        sErrorMessage = string.Format("Failed to collect '{0}' parameter.", paramName);
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessage);
      }
      return false;
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataNumberList( IGH_DataAccess DA, int pos, ref List<double> values ) 
  {
    return GetDataNumberList(DA, pos, ref values, false);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool
  GetDataNumberPositive( IGH_DataAccess DA, int pos, double* value ) 
  {
    //
    // Error messages
    //
    string sErrorMessage = null;
    GH_Number goo = null;

    //
    // Init variables here
    //
    sErrorMessage = null;
    goo = null;

    if (GetData(DA, pos, ref goo))
    {
      *value = goo.Value;
      if (*value < 2.2250738585072014e-308) 
      {
        string paramName = Params.Input[pos].NickName;
        sErrorMessage = string.Format("Parameter '{0}' with invalid value. Should be positive.", paramName);
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessage);
        return false;
      }
    }
    else
      return false;

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataNumberPositiveList( IGH_DataAccess DA, int pos, ref List<double> values ) 
  {
    string sErrorMessage = null;
    // error messages
    string message = null;
    sErrorMessage = null;
    values = new List<double>();

    // retrive data
    if (DA.GetDataList(pos, values) == false)
    {
      string paramName = Params.Input[pos].NickName;
      message = string.Format("Failed to collect '{0}' parameter.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, message);
      return false;
    }

    // check validity of values
    foreach (double values_iterator in values)
    {
      double value = values_iterator;
      {
        if (value < 2.2250738585072014e-308)
        {
          string paramName = Params.Input[pos].NickName;
          sErrorMessage = string.Format("Parameter '{0}' with invalid value. Should be positive.", paramName);
          AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessage);
          GC.KeepAlive(this);
          return false;
        }
      }
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool
  GetDataNumberNonNegative (IGH_DataAccess DA, int pos, double* value, [MarshalAs(UnmanagedType.U1)] bool optional )
  {
    //
    // Error messages
    //
    string sErrorMessage = null;
    GH_Number goo = null;

    //
    // Init variables here
    //
    sErrorMessage = null;
    goo = null;

    if (GetData(DA, pos, ref goo, optional))
    {
      *value = goo.Value;
      if (*value < 0.0)
      {
        string paramName = Params.Input[pos].NickName;
        sErrorMessage = string.Format("Parameter '{0}' with invalid value. Shouldn't be negative.", paramName);
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessage);
        return false;
      }
    }
    else
      return false;

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool
  GetDataNumberNonNegative( IGH_DataAccess DA, int pos, double* value ) 
  {
    return GetDataNumberNonNegative(DA, pos, value, false);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataNumberNonNegativeList( IGH_DataAccess DA, int pos, ref List<double> values, [MarshalAs(UnmanagedType.U1)] bool optional ) 
  {
    // error messages
    string sErrorMessage = null;
    // error messages
    string message = null;
    sErrorMessage = null;
    values = new List<double>();

    //
    // Retrieve data
    //
    if (DA.GetDataList(pos, values) == false)
    {
      if (optional == false)
      {
        string paramName = Params.Input[pos].NickName;
        message = string.Format("Failed to collect '{0}' parameter.", paramName);
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, message);
      }

      return false;
    }

    //
    // Check validity of values
    //
    foreach (double values_iterator in values)
    {
      double value = values_iterator;
      {
        if (value < 0.0)
        {
          string paramName = Params.Input[pos].NickName;
          sErrorMessage = string.Format("Parameter '{0}' with invalid value. Shouldn't be negative.", paramName);
          AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessage);
          GC.KeepAlive(this);
          return false;
        }
      }
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataNumberNonNegativeList( IGH_DataAccess DA, int pos, ref List<double> values ) 
  {
    return GetDataNumberNonNegativeList(DA, pos, ref values, false);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataIntegerNonNegativeList( IGH_DataAccess DA, int pos, ref List<int> values, [MarshalAs(UnmanagedType.U1)] bool optional ) 
  {
    // error messages
    string sErrorMessage = null;
    // error messages
    string message = null;
    sErrorMessage = null;
    values = new List<int>();

    // retrive data
    if (DA.GetDataList(pos, values) == false)
    {
      if (!optional)
      {
        string paramName = Params.Input[pos].NickName;
        message = string.Format("Failed to collect '{0}' parameter.", paramName);
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, message);
      }
      return false;
    }

    // check validity of values
    foreach (int values_iterator in values)
    {
      int value = values_iterator;
      {
        if (value < 0)
        {
          string paramName = Params.Input[pos].NickName;
          sErrorMessage = string.Format("Parameter '{0}' with invalid value. Shouldn't be negative.", paramName);
          AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessage);
          GC.KeepAlive(this);
          return false;
        }
      }
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataIntegerNonNegativeList( IGH_DataAccess DA, int pos, ref List<int> values ) 
  {
    return GetDataIntegerNonNegativeList(DA, pos, ref values, false);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool
  GetDataAngle (IGH_DataAccess DA, int pos, double* value )
  {
    GH_Number number = null;
    Param_Number param_number = null;
    // error messages
    string sErrorMessage = null;
    GH_PersistentParam<GH_Number> persistentParam = null;

    // init variables here
    sErrorMessage = null;
    number = null;
    param_number = null;
    persistentParam = null;

    if (GetDataWithParam(DA, pos, ref persistentParam, ref number) == false)
    {
      GC.KeepAlive(this);
      return false;
    }

    param_number = persistentParam as Param_Number;
    if (param_number != null)
    {
      if (param_number.UseDegrees)
      {
        //
        // Grasshopper is setted to work with degrees.
        //
        *value = number.Value * (Math.PI / 180.0);
      }
      else
      {
        //
        // Grasshopper is setted to work with radians.
        //
        *value = number.Value;
      }
    }
    else
      *value = number.Value;

    GC.KeepAlive(this);
    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataAngleList( IGH_DataAccess DA, int pos, ref List<double> values, [MarshalAs(UnmanagedType.U1)] bool optional ) 
  {
    Param_Number param_number = null;
    IGH_Param param = null;
    // error messages
    string message = null;
    param = null;
    param_number = null;
    values = new List<double>();

    if (DA.GetDataList(pos, values) == false)
    {
      if (!optional)
      {
        string paramName = Params.Input[pos].NickName;
        message = string.Format("Failed to collect '{0}' parameter.", paramName);
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, message);
      }
      return false;
    }

    param = GetParam(pos);
    if (param != null)
    {
      param_number = param as Param_Number;
      if (param_number != null)
      {
        if (param_number.UseDegrees == true)
        {
          //
          // Grasshopper is setted to work with degrees.
          //
          for (int i = 0; i < values.Count; ++i)
            values[i] = values[i] * (System.Math.PI / 180.0);
        }
      }
    }

    GC.KeepAlive(this);
    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataAngleList( IGH_DataAccess DA, int pos, ref List<double> values ) 
  {
    return GetDataAngleList(DA, pos, ref values, false);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataCurve( IGH_DataAccess DA, int pos, ref Curve pCurve ) 
  {
    string sErrorMessage = null;

    if (DA.GetData(pos, ref pCurve) == false)
    {
      string paramName = Params.Input[pos].NickName;
      sErrorMessage = string.Format("Failed to collect '{0}' parameter.", paramName);

      //
      // Make runtime error output message.
      //
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessage);
      pCurve = null;
      return false;
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataCurveOpen( IGH_DataAccess DA, int pos, ref Curve pCurve ) 
  {
    // local messages
    string message = null;
    string localMessage = null;
    message = null;
    localMessage = null;

    if (DA.GetData(pos, ref pCurve) == false)
    {
      string paramName = Params.Input[pos].NickName;
      message = string.Format("Failed to collect '{0}' parameter.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, message);
      pCurve = null;
      return false;
    }
    else
    {
      if (pCurve.IsClosed == true)
      {
        string paramName = Params.Input[pos].NickName;
        localMessage = string.Format("Parameter '{0}' must be an open curve.", paramName);
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, localMessage);
        pCurve = null;
        return false;
      }
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataCurveClosed( IGH_DataAccess DA, int pos, ref Curve pCurve ) 
  {
    // local messages
    string message = null;
    string localMessage = null;
    message = null;
    localMessage = null;

    if (DA.GetData(pos, ref pCurve) == false)
    {
      string paramName = Params.Input[pos].NickName;
      message = string.Format("Failed to collect '{0}' parameter.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, message);
      pCurve = null;
      return false;
    }
    else
    {
      if (pCurve.IsClosed != true)
      {
        string paramName = Params.Input[pos].NickName;
        localMessage = string.Format("Parameter '{0}' must be an closed curve.", paramName);
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, localMessage);
        pCurve = null;
        return false;
      }
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataCurveClosedList( IGH_DataAccess DA, int pos, ref List<Curve> pCurveList ) 
  {
    Curve curve = null;
    string message = null;
    // local messages
    string localMessage = null;
    curve = null;
    localMessage = null;
    pCurveList = new List<Curve>();

    if (DA.GetDataList(pos, pCurveList) == false || pCurveList.Count == 0)
    {
      string paramName = Params.Input[pos].NickName;
      message = string.Format("Failed to collect '{0}' parameter.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, message);
      pCurveList = null;
      return false;
    }

    // check validity of curve
    // the check exists because users can use only one curve as a list
    if (pCurveList.Count == 1 && pCurveList[0].IsLinear() == true)
    {
      pCurveList.Clear();
      GC.KeepAlive(this);
      return true;
    }

    foreach (Curve pCurveList_iterator in pCurveList)
    {
      curve = pCurveList_iterator;
      if (curve == null || curve.IsClosed == false)
      {
        string paramName = Params.Input[pos].NickName;
        localMessage = string.Format("Parameter '{0}' must be a list of valid closed curves.", paramName);
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, localMessage);
        pCurveList = null;
        GC.KeepAlive(this);
        return false;
      }
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataCurveOpenList( IGH_DataAccess DA, int pos, ref List<Curve> pCurveList ) 
  {
    Curve curve = null;
    string message = null;
    // local messages
    string localMessage = null;
    curve = null;
    localMessage = null;
    pCurveList = new List<Curve>();

    if (DA.GetDataList(pos, pCurveList) == false || pCurveList.Count == 0)
    {
      string paramName = Params.Input[pos].NickName;
      message = string.Format("Failed to collect '{0}' parameter.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, message);
      pCurveList = null;
      return false;
    }

    // check validity of curve
    // the check exists because users can use only one curve as a list
    if (pCurveList.Count == 1 && pCurveList[0].IsLinear() == true)
    {
      GC.KeepAlive(this);
      return true;
    }

    foreach (Curve pCurveList_iterator in pCurveList)
    {
      curve = pCurveList_iterator;
      if (curve == null || curve.IsClosed == true)
      {
        string paramName = Params.Input[pos].NickName;
        localMessage = string.Format("Parameter '{0}' must be a list of valid open curves.", paramName);
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, localMessage);
        pCurveList = null;
        GC.KeepAlive(this);
        return false;
      }
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataCurvePlanar( IGH_DataAccess DA, int pos, ref Curve pCurve ) 
  {
    // error message
    string error = null;
    // local messages
    string localMessage = null;
    error = null;
    localMessage = null;

    if (DA.GetData(pos, ref pCurve) == false)
    {
      string paramName = Params.Input[pos].NickName;
      error = string.Format("Failed to collect '{0}' parameter.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, error);
      pCurve = null;
      return false;
    }
    else
    {
      if (pCurve.IsPlanar(GH_Component.DocumentTolerance()) == false)
      {
        string paramName = Params.Input[pos].NickName;
        localMessage = string.Format("Parameter '{0}' must be a planar curve.", paramName);
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, localMessage);
        pCurve = null;
        return false;
      }
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataCurvePlanarClosed( IGH_DataAccess DA, int pos, ref Curve pCurve ) 
  {
    // error messages
    string error = null;
    // local messages
    string localMessage = null;
    error = null;
    localMessage = null;

    if (DA.GetData(pos, ref pCurve) == false)
    {
      string paramName = Params.Input[pos].NickName;
      error = string.Format("Failed to collect '{0}' parameter.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, error);
      pCurve = null;
      return false;
    }
    else if (pCurve.IsClosed == false || pCurve.IsPlanar(GH_Component.DocumentTolerance()) == false)
    {
      string paramName = Params.Input[pos].NickName;
      localMessage = string.Format("Parameter '{0}' must be a planar closed curve.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, localMessage);
      pCurve = null;
      return false;
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataCurvePlanarClosedList( IGH_DataAccess DA, int pos, ref List<Curve> pCurveList ) 
  {
    // curve (helper)
    Curve curve = null;
    // error messages
    string message = null;
    // local messages
    string localMessage = null;
    curve = null;
    localMessage = null;
    pCurveList = new List<Curve>();

    if (DA.GetDataList(pos, pCurveList) == false || pCurveList.Count == 0)
    {
      string paramName = Params.Input[pos].NickName;
      message = string.Format("Failed to collect '{0}' parameter.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, message);
      pCurveList = null;
      return false;
    }

    // check validity of curve
    // the check exists because users can use only one curve as a list
    if (pCurveList.Count == 1 && pCurveList[0].IsLinear() == true)
    {
      pCurveList.Clear();
      GC.KeepAlive(this);
      return true;
    }

    foreach (Curve pCurveList_iterator in pCurveList)
    {
      curve = pCurveList_iterator;
      if (curve == null || curve.IsClosed == false || curve.IsPlanar(GH_Component.DocumentTolerance()) == false)
      {
        string paramName = Params.Input[pos].NickName;
        localMessage = string.Format("Parameter '{0}' must be a list of valid planar closed curves.", paramName);
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, localMessage);
        pCurveList = null;
        GC.KeepAlive(this);
        return false;
      }
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool
  GetDataCurveHorizontalPlane( IGH_DataAccess DA, int pos, ref Curve pCurve, double* elevation ) 
  {
    // Messages
    string message = null;
    // local messages
    string localMessage = null;
    Plane plane = new Plane();
    Point3d origin_point = new Point3d();
    message = null;
    localMessage = null;

    if (DA.GetData(pos, ref pCurve) == false)
    {
      string paramName = Params.Input[pos].NickName;
      message = string.Format("Failed to collect '{0}' parameter.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, message);
      pCurve = null;
      return false;
    }
    else
    {
      // Is the curve planar?
      if (pCurve.IsPlanar(GH_Component.DocumentTolerance()) == false || pCurve.TryGetPlane(out plane, GH_Component.DocumentTolerance()) == false)
      {
        string paramName = Params.Input[pos].NickName;
        message = string.Format("Parameter '{0}' must be a planar curve.", paramName);
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, message);
        pCurve = null;
        return false;
      }

      // Is the plane elevation aligned in terms of X/Y?
      if (plane.Normal.IsParallelTo(Vector3d.ZAxis) == 0)
      {
        string paramName = Params.Input[pos].NickName;
        localMessage = string.Format("Parameter '{0}' must lie in horizontal plane.", paramName);
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, localMessage);
        pCurve = null;
        return false;
      }

      // If requested compute elevation of curve
      if (elevation != null)
      {
        origin_point = plane.Origin;
        *elevation = origin_point.Z;
      }

      GC.KeepAlive(this);
      return true;
    }
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataBRepSolid( IGH_DataAccess DA, int pos, ref Brep pBrep ) 
  {
    // error messages
    string sErrorMessage = null;
    // error messages
    string sErrorMessageLocal = null;
    sErrorMessage = null;
    sErrorMessageLocal = null;

    if (DA.GetData(pos, ref pBrep) == false)
    {
      string paramName = Params.Input[pos].NickName;
      sErrorMessage = string.Format("Failed to collect '{0}' parameter.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessage);
      return false;
    }
    else if (pBrep.IsSolid == false)
    {
      string paramName = Params.Input[pos].NickName;
      sErrorMessageLocal = string.Format("Parameter '{0}' with invalid value. Should be a solid Brep.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessageLocal);
      return false;
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataBRepSolidList( IGH_DataAccess DA, int pos, ref List<Brep> pBrepList ) 
  {
    GH_Brep goo;
    List<GH_Brep> goo_list = null;
    string message = null;
    // error messages
    string sErrorMessage = null;
    // error messages
    string sErrorMessageLocal = null;
    goo = null;
    sErrorMessageLocal = null;
    sErrorMessage = null;

    goo_list = new List<GH_Brep>();

    // retrive data
    if (DA.GetDataList(pos, goo_list) == false)
    {
      string paramName = Params.Input[pos].NickName;
      message = string.Format("Failed to collect '{0}' parameter.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, message);
      pBrepList = null;
      return false;
    }
    else
    {
      // check validity of values
      pBrepList = new List<Brep>();

      foreach (GH_Brep goo_iterator in goo_list)
      {
        goo = goo_iterator;
        if (goo != null)
        {
          if (!goo.Value.IsSolid)
          {
            string paramName = Params.Input[pos].NickName;
            sErrorMessageLocal = string.Format("Parameter '{0}' with invalid value. Should be a solid Brep list.", paramName);
            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessageLocal);
            pBrepList = null;
            GC.KeepAlive(this);
            return false;
          }

          pBrepList.Add(goo.Value);
        }
      }

      if (pBrepList.Count > 0)
      {
        GC.KeepAlive(this);
        return true;
      }
      else
      {
        string paramName = Params.Input[pos].NickName;
        sErrorMessage = string.Format("Failed to collect '{0}' parameter.", paramName);
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessage);
        pBrepList = null;
        return false;
      }
    }
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataBRepSurface( IGH_DataAccess DA, int pos, ref Brep pBrep ) 
  {
    // error messages
    string sErrorMessage = null;
    // error messages
    string sErrorMessageLocal = null;
    sErrorMessage = null;
    sErrorMessageLocal = null;

    if (DA.GetData(pos, ref pBrep) == false)
    {
      string paramName = Params.Input[pos].NickName;
      sErrorMessage = string.Format("Failed to collect '{0}' parameter.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessage);
      return false;
    }
    else if (pBrep.IsSolid)
    {
      string paramName = Params.Input[pos].NickName;
      sErrorMessageLocal = string.Format("Parameter '{0}' with invalid value. Should be a surface.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessageLocal);
      return false;
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool
  GetDataPoint( IGH_DataAccess DA, int pos, Point3d* point ) 
  {
    return GetDataPoint(DA, pos, point, false);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataBlock( IGH_DataAccess DA, int pos, ref TB_Block pBlock ) 
  {
    // error messages
    string sErrorMessage = null;

    if (DA.GetData(pos, ref pBlock) == false)
    {
      string paramName = Params.Input[pos].NickName;
      sErrorMessage = string.Format("Failed to collect '{0}' parameter.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessage);
      return false;
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataBlockList( IGH_DataAccess DA, int pos, ref List<TB_Block> pBlockList ) 
  {
    // error messages
    string sErrorMessage = null;
    pBlockList = new List<TB_Block>();

    if (DA.GetDataList(pos, pBlockList) == false)
    {
      string paramName = Params.Input[pos].NickName;
      sErrorMessage = string.Format("Failed to collect '{0}' parameter.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessage);
      return false;
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataBlockRef( IGH_DataAccess DA, int pos, ref TB_BlockReference pBlockRef ) 
  {
    // error messages
    string sErrorMessage = null;

    if (DA.GetData(pos, ref pBlockRef) == false)
    {
      string paramName = Params.Input[pos].NickName;
      sErrorMessage = string.Format("Failed to collect '{0}' parameter.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessage);
      return false;
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataText( IGH_DataAccess DA, int pos, ref TB_Text pText ) 
  {
    // error messages
    string sErrorMessage = null;

    if (DA.GetData(pos, ref pText) == false)
    {
      string paramName = Params.Input[pos].NickName;
      sErrorMessage = string.Format("Failed to collect '{0}' parameter.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessage);
      return false;
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataHatch( IGH_DataAccess DA, int pos, ref TB_Hatch pHatch ) 
  {
    // error messages
    string sErrorMessage = null;

    if (DA.GetData(pos, ref pHatch) == false)
    {
      string paramName = Params.Input[pos].NickName;
      sErrorMessage = string.Format("Failed to collect '{0}' parameter.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessage);
      return false;
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataParameter( IGH_DataAccess DA, int pos, ref TB_Parameter pParam ) 
  {
    // error messages
    string sErrorMessage = null;

    if (DA.GetData(pos, ref pParam) == false)
    {
      string paramName = Params.Input[pos].NickName;
      sErrorMessage = string.Format("Failed to collect '{0}' parameter.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessage);
      return false;
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataGeometry( IGH_DataAccess DA, int pos, ref IGH_GeometricGoo pGeometry ) 
  {
    // error messages
    string sErrorMessage = null;

    if (DA.GetData(pos, ref pGeometry) == false)
    {
      string paramName = Params.Input[pos].NickName;
      sErrorMessage = string.Format("Failed to collect '{0}' parameter.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessage);
      pGeometry = null;
      return false;
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataGeometryList( IGH_DataAccess DA, int pos, ref List<IGH_GeometricGoo> pGeometryList ) 
  {
    // error messages
    string sErrorMessage = null;
    pGeometryList = new List<IGH_GeometricGoo>();

    if (DA.GetDataList(pos, pGeometryList) == false)
    {
      string paramName = Params.Input[pos].NickName;
      sErrorMessage = string.Format("Failed to collect '{0}' parameter.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessage);
      pGeometryList = null;
      return false;
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataGeneric( IGH_DataAccess DA, int pos, ref IGH_Goo pObject ) 
  {
    // error messages
    string sErrorMessage = null;

    if (DA.GetData(pos, ref pObject) == false)
    {
      string paramName = Params.Input[pos].NickName;
      sErrorMessage = string.Format("Failed to collect '{0}' parameter.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessage);
      return false;
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataGenericList( IGH_DataAccess DA, int pos, ref List<IGH_Goo> pList, [MarshalAs(UnmanagedType.U1)] bool optional ) 
  {
    // error messages
    string sErrorMessage = null;
    pList = new List<IGH_Goo>();

    if (DA.GetDataList(pos, pList) == false)
    {
      if (!optional)
      {
        string paramName = Params.Input[pos].NickName;
        sErrorMessage = string.Format("Failed to collect '{0}' parameter.", paramName);
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessage);
      }
      pList = null;
      return false;
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataGenericList( IGH_DataAccess DA, int pos, ref List<IGH_Goo> pList ) 
  {
    // error messages
    string sErrorMessage = null;
    pList = new List<IGH_Goo>();

    if (DA.GetDataList(pos, pList) == false)
    {
      string paramName = Params.Input[pos].NickName;
      sErrorMessage = string.Format("Failed to collect '{0}' parameter.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessage);
      pList = null;
      return false;
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataTBObject<T>( IGH_DataAccess DA, int pos, ref T pObject ) 
  where T : TB_Object        
  {
    // error messages
    string sErrorMessage = null;

    if (DA.GetData(pos, ref pObject) == false)
    {
      string paramName = Params.Input[pos].NickName;
      sErrorMessage = string.Format("Failed to collect '{0}' parameter.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessage);
      return false;
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataOption<T>( IGH_DataAccess DA, int pos, ref T pOption ) 
  where T : TB_Option        
  {
    // error messages
    string sErrorMessage = null;

    if (DA.GetData(pos, ref pOption) == false)
    {
      string paramName = Params.Input[pos].NickName;
      sErrorMessage = string.Format("Failed to collect '{0}' parameter.", paramName);
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, sErrorMessage);
      return false;
    }

    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataOptionOpt<T>( IGH_DataAccess DA, int pos, ref T pOption ) 
  where T : TB_Option        
  {
    DA.GetData(pos, ref pOption);

    GC.KeepAlive(this);
    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool
  GetDataOptionList<T>( IGH_DataAccess DA, int pos, ref List<T> pList ) 
  where T : TB_Option        
  {
    pList = new List<T>();

    if (DA.GetDataList(pos, pList) == false)
    {
      GC.KeepAlive(this);
      return true;
    }

    return true;
  }

  public string
  GetPropertyName( IGH_Goo pProperty ) 
  {
    GH_String s_goo = null;
    // cast to string
    TB_Parameter tb_param = null;

    // init variables here
    s_goo = null;
    tb_param = null;

    s_goo = pProperty as GH_String;
    if (s_goo != null)
    {
      // grasshoper already make check if is null
      // get grasshopper string
      string s_string = Module1.GetPropertyNameForIndex(s_goo.Value);
      if (s_string != null)
      {
        GC.KeepAlive(this);
        return s_string;
      }
      else
      {
        string s = s_goo.Value;
        GC.KeepAlive(this);
        return s;
      }
    }
    else
    {
      // get a string sting from parameters
      tb_param = pProperty as TB_Parameter;
      if (tb_param != null)
      {
        string s = tb_param.Name;
        GC.KeepAlive(this);
        return s;
      }
    }

    GC.KeepAlive(this);
    return null;
  }

  public ErrorStatus
  SetPropertyValueError( string pName, IGH_Goo value, int valueError ) 
  {
    string string_value = null;

    // init variables here
    string_value = null;

    if (valueError != 0)
    {
      string_value = value != null ? value.ToString() : "(null)";
      
      if (valueError==1)
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, string.Format("Cannot convert '{0}' to number for property name '{1}'.", string_value, pName));
      else if (valueError==2)
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, string.Format("Cannot convert '{0}' to text for property name '{1}'.", string_value, pName));
      else if (valueError==3)
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, string.Format("Cannot convert '{0}' to curve for property name '{1}'.", string_value, pName));
      else if (valueError==4)
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, string.Format("Cannot convert '{0}' to point/vector for property name '{1}'.", string_value, pName));
      else if (valueError==5)
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, string.Format("Cannot convert '{0}' to brep for property name '{1}'.", string_value, pName));
      else if (valueError==100)
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, string.Format("Cannot convert '{0}' to valid value for property name '{1}'.", string_value, pName));
      GC.KeepAlive(this);
      return ErrorStatus.InvalidInput;
    }
    else
    {
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, string.Format("The property ({0}) is not found in this object.", pName));
      GC.KeepAlive(this);
      return ErrorStatus.KeyNotFoundInPropertyTable;
    }
  }

  public unsafe void
  SetDataString( IGH_DataAccess DA, int pos, char* @string ) 
  {
    GH_String goo;
    string s_string = null;
    // init variables here
    goo = null;
    s_string = null;

    goo = null;
    s_string = new string(@string);
    goo = new GH_String(s_string);
    DA.SetData(pos, goo);

    GC.KeepAlive(this);
  }

  public void
  SetDataString( IGH_DataAccess DA, int pos, string @string ) 
  {
    Module1.SetStringData(DA, pos, @string);
    GC.KeepAlive(this);
  }

  public void
  SetDataBoolean( IGH_DataAccess DA, int pos, [MarshalAs(UnmanagedType.U1)] bool value ) 
  {
    Module1.SetBooleanData(DA, pos, value);
    GC.KeepAlive(this);
  }

  public void
  SetDataBooleanList( IGH_DataAccess DA, int pos, List<bool> values ) 
  {
    if (values != null)
      DA.SetDataList(pos, values);

    GC.KeepAlive(this);
  }

  public void
  SetDataInteger( IGH_DataAccess DA, int pos, int value ) 
  {
    Module1.SetIntegerData(DA, pos, value);
    GC.KeepAlive(this);
  }

  public void
  SetDataNumber( IGH_DataAccess DA, int pos, double value ) 
  {
    Module1.SetNumberData(DA, pos, value);
    GC.KeepAlive(this);
  }

  public void
  SetDataNumberList( IGH_DataAccess DA, int pos, List<double> values ) 
  {
    if (values != null)
      DA.SetDataList(pos, values);

    GC.KeepAlive(this);
  }

  public void
  SetDataColor( IGH_DataAccess DA, int pos, Color color ) 
  {
    Module1.SetColourData(DA, pos, color);
    GC.KeepAlive(this);
  }

  public void
  SetDataLine( IGH_DataAccess DA, int pos, Line line ) 
  {
    Module1.SetLineData(DA, pos, line);
    GC.KeepAlive(this);
  }

  public void
  SetDataLineList( IGH_DataAccess DA, int pos, List<Line> pLines ) 
  {
    GH_Line goo;
    List<GH_Line> goo_list = null;
    // init variables here
    goo = null;
    goo_list = null;

    if (pLines != null && pLines.Count > 0)
    {
      goo_list = new List<GH_Line>();
      for (int i = 0; i < pLines.Count; ++i)
      {
        goo = null;
        goo = new GH_Line(pLines[i]);
        goo_list.Add(goo);
      }
      DA.SetDataList(pos, goo_list);
    }
    else
      DA.SetData(pos, null);

    GC.KeepAlive(this);
  }

  public void
  SetDataCurve( IGH_DataAccess DA, int pos, Curve pCurve ) 
  {
    Module1.SetCurveData(DA, pos, pCurve);
    GC.KeepAlive(this);
  }

  public void
  SetDataCurveList( IGH_DataAccess DA, int pos, List<Curve> pCurves ) 
  {
    GH_Curve goo;
    List<GH_Curve> goo_list = null;
    // init variables here
    goo = null;
    goo_list = null;

    if (pCurves != null && pCurves.Count > 0)
    {
      goo_list = new List<GH_Curve>();
      for (int i = 0; i < pCurves.Count; ++i)
      {
        goo = null;
        goo = new GH_Curve(pCurves[i]);
        goo_list.Add(goo);
      }

      DA.SetDataList(pos, goo_list);
    }
    else
      DA.SetData(pos, null);

    GC.KeepAlive(this);
  }

  public void
  SetDataBrep( IGH_DataAccess DA, int pos, Brep pBrep ) 
  {
    Module1.SetBrepData(DA, pos, pBrep);
    GC.KeepAlive(this);
  }

  public void
  SetDataMesh( IGH_DataAccess DA, int pos, Mesh pMesh ) 
  {
    Module1.SetMeshData(DA, pos, pMesh);
    GC.KeepAlive(this);
  }

  public void
  SetDataBrepList( IGH_DataAccess DA, int pos, List<Brep> pBreps ) 
  {
    GH_Brep goo;
    List<GH_Brep> goo_list = null;
    // init variables here
    goo = null;
    goo_list = null;

    if (pBreps != null && pBreps.Count > 0)
    {
      goo_list = new List<GH_Brep>();
      for (int i = 0; i < pBreps.Count; ++i)
      {
        goo = null;
        goo = new GH_Brep(pBreps[i]);
        goo_list.Add(goo);
      }
      DA.SetDataList(pos, goo_list);
    }
    else
      DA.SetData(pos, null);

    GC.KeepAlive(this);
  }

  public void
  SetDataMeshList( IGH_DataAccess DA, int pos, List<Mesh> pMeshes ) 
  {
    List<GH_Mesh> goo_list = null;
    GH_Mesh goo = null;

    if (pMeshes != null && pMeshes.Count > 0)
    {
      goo_list = new List<GH_Mesh>();
      for (int i = 0; i < pMeshes.Count; ++i)
      {
        goo = new GH_Mesh(pMeshes[i]);
        goo_list.Add(goo);
      }

      DA.SetDataList(pos, goo_list);
    }
    else
      DA.SetData(pos, null);

    GC.KeepAlive(this);
  }

  public void
  SetDataSurface( IGH_DataAccess DA, int pos, Brep pSurface ) 
  {
    Module1.SetSurfaceData(DA, pos, pSurface);
    GC.KeepAlive(this);
  }

  public void
  SetDataSurfaceList( IGH_DataAccess DA, int pos, List<Brep> pSurfaces ) 
  {
    GH_Brep goo = null;
    List<GH_Brep> goo_list = null;
    // init variables here
    goo_list = null;

    if (pSurfaces != null && pSurfaces.Count > 0)
    {
      goo_list = new List<GH_Brep>();
      for (int i = 0; i < pSurfaces.Count; ++i)
      {
        goo = null;
        goo = new GH_Brep(pSurfaces[i]);
        goo_list.Add(goo);
      }

      DA.SetDataList(pos, goo_list);
    }
    else
      DA.SetData(pos, null);

    GC.KeepAlive(this);
  }

  public void
  SetDataPoint( IGH_DataAccess DA, int pos, Point3d point ) 
  {
    Module1.SetPointData(DA, pos, point);
    GC.KeepAlive(this);
  }

  public void
  SetDataPointList( IGH_DataAccess DA, int pos, List<Point3d> values ) 
  {
    if (values != null)
      DA.SetDataList(pos, values);

    GC.KeepAlive(this);
  }

  public void
  SetDataVector( IGH_DataAccess DA, int pos, Vector3d vector ) 
  {
    Module1.SetVectorData(DA, pos, vector);
    GC.KeepAlive(this);
  }

  public void
  SetDataPlane( IGH_DataAccess DA, int pos, Plane plane ) 
  {
    Module1.SetPlaneData(DA, pos, plane);
    GC.KeepAlive(this);
  }

  public void
  SetDataBlock( IGH_DataAccess DA, int pos, TbDbObjectId blockId ) 
  {
    DA.SetData(pos, new TB_Block(blockId));
    GC.KeepAlive(this);
  }

  public void
  SetDataBlock( IGH_DataAccess DA, int pos, TB_Block pBlock ) 
  {
    DA.SetData(pos, pBlock);
    GC.KeepAlive(this);
  }

  public void
  SetDataBlockList( IGH_DataAccess DA, int pos, List<TB_Block> pBlockList ) 
  {
    DA.SetDataList(pos, pBlockList);
    GC.KeepAlive(this);
  }

  public unsafe void SetDataBlockList(IGH_DataAccess DA, int pos, IntPtr TbDbArray_blockIds) 
  {
    NativeBlock46* ptrObjects = null;
    TB_Block block = null;
    ptrObjects = (NativeBlock46*) TbDbArray_blockIds.ToPointer();

    if (Module1.Count(ptrObjects) > 0) 
    {
      List<TB_Block> pBlockList = new List<TB_Block>(); 
      for (int i = 0; i < Module1.Count(ptrObjects); ++i) 
      {
        block = new TB_Block(*Module1.ElementAt(ptrObjects, i));
        pBlockList.Add(block);
      }

      DA.SetDataList(pos, pBlockList);
    }
    else
      DA.SetData(pos, null);

    GC.KeepAlive(this);
  }

  public void
  SetDataBlockRefList( IGH_DataAccess DA, int pos, List<TB_BlockReference> pBlockList ) 
  {
    DA.SetDataList(pos, pBlockList);
    GC.KeepAlive(this);
  }

  public void
  SetDataOption( IGH_DataAccess DA, int pos, TB_Option pOption ) 
  {
    //
    // NOTE:
    //   Grasshopper retains the structure and since it
    // is deallocated after the plugin method, the classes
    // must be a copy from the original allocated memory.
    //
    DA.SetData(pos, (TB_Option) pOption.Duplicate());
    GC.KeepAlive(this);
  }

  public void
  SetDataGenericList( IGH_DataAccess DA, int pos, ref List<IGH_Goo> pList ) 
  {
    DA.SetDataList(pos, pList);
    GC.KeepAlive(this);
  }

  public unsafe void
  AddQuaveviaError( ErrorStatus status ) 
  {
    string s_str = null;
    // init variables here
    s_str = null;

    if (Module1.tbutNewString(Module1.belvaviaErrorStatusText(status), ref s_str) == ErrorStatus.OK)
    {
      //
      // Show the error to the user.
      //
      AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, string.Format("Solution error: {0}", s_str));
    }
    GC.KeepAlive(this);
  }
  //
  // called when this definition is added to the graph.
  //
  public override unsafe void
  AddedToDocument( GH_Document pDocument )
  {
    GhRxImpDefinition* pGhDef = null;
    
    // get the definition, creating if necessary, associated with the document.
    pGhDef = Module1.GetDefinition(Module1.gpService, pDocument, true);
    if (!(pGhDef == null)) 
    {
      Module1.AddRef(pGhDef);
    }

    base.AddedToDocument(pDocument);

    //
    // update parms (visibility based on setting, etc.)
    //     
    if (mAdvancedInputParams != null)
      UpdateAdvancedInputParams();
  }

  //
  // called when this definition is removed from the graph.
  //
  public override unsafe void 
  RemovedFromDocument(GH_Document pDocument)
  {
    base.RemovedFromDocument(pDocument);

    GhRxImpDefinition* pGhDef = null;
    // get the definition associated with the document.
    pGhDef = Module1.GetDefinition(Module1.gpService, pDocument, false);
    if (!(pGhDef == null)) 
      Module1.Release(pGhDef, true);

    GC.KeepAlive(this);
  }

  //
  // before solution (ran once for every RunInstance)
  //
  protected override void
  BeforeSolveInstance() 
  {
    base.BeforeSolveInstance();
  }
  
  //
  // after solution (ran once for every RunInstance)
  //
  protected override void 
  AfterSolveInstance() 
  {
    base.AfterSolveInstance();
  }

  public virtual int
  MasterParameterIndex
  {
    get
    {
      int result = base.PrincipalParameterIndex;
      return result;
    }
    set
    {
      base.PrincipalParameterIndex = value;
    }
  }

  public virtual bool
  IsValidMasterParameterIndex
  {
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
      bool result = base.IsValidPrincipalParameterIndex;
      return result;
    }
  }

  //
  // register input parameters.
  //
  protected override void
  RegisterInputParams(GH_InputParamManager pManager) 
  {
    RegisterInputParamsBasic(pManager);
    //
    // ...remember the last index of mBasicInputParamsCount
    // in order to differentiate basic and advanced input
    // parameters.
    //
    mBasicInputParamsCount = Params.Input.Count;

    //
    // advanced input parameters.
    //
    RegisterInputParamsAdvanced(pManager);

    //
    // ...create the array of input advanced parameters.
    //
    int last = Params.Input.Count;
    mAdvancedInputParams = new List<IGH_Param>();

    //
    // ...add to the array the advanced input parameters.
    //
    for (int index=mBasicInputParamsCount; index<last; ++index)
      mAdvancedInputParams.Add(Params.Input[index]);

    GC.KeepAlive(this);
  }

  //
  // basic input parameters.
  //
  protected virtual void 
  RegisterInputParamsBasic( GH_InputParamManager pManager )
  {
  }

  //
  // advanced input parameters.
  //
  protected virtual void 
  RegisterInputParamsAdvanced( GH_InputParamManager pManager )
  {
  }

  //
  // get data from given index.
  //
  [return: MarshalAs(UnmanagedType.U1)]
  protected bool
  GetDataWithParam<T>( IGH_DataAccess DA, int pos, ref GH_PersistentParam<T> pOutputParam, ref T pData ) 
  where T : class, IGH_Goo
  {
    return GetDataWithParam(DA, pos, ref pOutputParam, ref pData, false);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  protected bool
  GetData<T>( IGH_DataAccess DA, int pos, ref T pData, [MarshalAs(UnmanagedType.U1)] bool optional ) 
  where T : class, IGH_Goo
  {
    GH_PersistentParam<T> outputParam = null;

    // init variables here
    outputParam = null;

    return GetDataWithParam(DA, pos, ref outputParam, ref pData, optional);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  protected bool
  GetData<T>( IGH_DataAccess DA, int pos, ref T pData ) 
  where T : class, IGH_Goo
  {
    GH_PersistentParam<T> outputParam = null;

    // init variables here
    outputParam = null;

    return GetDataWithParam(DA, pos, ref outputParam, ref pData);
  }

  //
  // get the parameter based on position in array.
  //
  protected IGH_Param
  GetParam( int pos ) 
  {
    bool basic = true;

    //
    // Differentiate the basic or advanced parameter based on the
    // position in array.
    //

    //
    // ...is an advanced parameter?
    //
    if (mAdvancedInputParams != null && !mAdvancedInputParamsVisible && pos >= mBasicInputParamsCount)
      basic = false;

    if (basic)
    {
      //
      // ...get a basic input parameter from internal array.
      //
      IGH_Param result = Params.Input[pos];
      GC.KeepAlive(this);
      return result;
    }
    else
    {
      //
      // ...get a advanced input parameter from internal array.
      //
      int index = pos - mBasicInputParamsCount;
      IGH_Param result = mAdvancedInputParams[index];
      GC.KeepAlive(this);
      return result;
    }
  }

  public override void 
  AppendAdditionalMenuItems( System.Windows.Forms.ToolStripDropDown menu ) 
  {
    base.AppendAdditionalMenuItems(menu);

    if (mAdvancedInputParams != null)
    {
      Menu_AppendSeparator(menu);
      Menu_AppendItem(menu, "Show advanced options", Menu_ClickShowAdvancedInputParams, null, true, mAdvancedInputParamsVisible);
      Menu_AppendSeparator(menu);
    }

    GC.KeepAlive(this);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public override bool
  Write( GH_IWriter writer ) 
  {
    if (mAdvancedInputParams != null && !mAdvancedInputParamsVisible)
    {
      //
      // Load advanced input parameters to Params before
      // writing the input parameters. 
      // 
      AddAdvancedInputParams();
      base.Write(writer);
      RemoveAdvancedInputParams();
    }
    else
      base.Write(writer);

    if (mAdvancedInputParams != null)
      writer.SetBoolean("AdvancedInputsVisible", mAdvancedInputParamsVisible);

    GC.KeepAlive(this);
    return true;
  }

  //
  // read in custom chunks of data from the document
  //
  [return: MarshalAs(UnmanagedType.U1)]
  public override bool
  Read( GH_IReader reader ) 
  {
    bool result;
    int i;
    List<IGH_Param> inputToRemove = null;
    List<IGH_Param> outputToRemove = null;
    // global variables
    inputToRemove = null;
    outputToRemove = null;
    IGH_Param input;
    IGH_Param output;

    IGH_Param outputToRem;
    IGH_Param inputToRem;
    // init variables here
    input = null;
    output = null;

    inputToRem = null;
    output = null;

    inputToRemove = new List<IGH_Param>();
    outputToRemove = new List<IGH_Param>();

    //
    // NOTE:
    //   The input parameter isn't always stored when the document is saved.
    // Therefore, we need to check the existence of each parameter and remove
    // the input parameters that aren't in the document.
    //

    //
    // ...find input/output parameters that aren't stored in the document.
    //

    //
    // ...input.
    //
    for (i=0; i<Params.Input.Count; ++i)
    {
      if (reader.FindChunk("param_input", i) == null) //bug with: <gh_kernel="0.9.0076" canvas_version="0.9.41.0">, that is < 2013-05-28
        inputToRemove.Add(Params.Input[i]);
    }

    //
    // ...output.
    //
    for (i=0; i<Params.Output.Count; ++i)
    {
      if (reader.FindChunk("param_output", i) == null) //bug with: <gh_kernel="0.9.0076" canvas_version="0.9.41.0">, that is < 2013-05-28
        outputToRemove.Add(Params.Output[i]);
    }

    //
    // ...remove input and output parameters from the document.
    //
    foreach (IGH_Param inputToRem_iterator in inputToRemove)
    {
      inputToRem = inputToRem_iterator;
      Params.Input.Remove(inputToRem);
    }

    foreach (IGH_Param outputToRem_iterator in outputToRemove)
    {
      outputToRem = outputToRem_iterator;
      Params.Output.Remove(outputToRem);
    }

    //
    // ...read the document.
    //
    base.Read(reader);

    //
    // ...registerring all input/output parameters, again.
    //
    foreach (IGH_Param inputToRem_iterator in inputToRemove)
    {
      inputToRem = inputToRem_iterator;
      Params.Input.Add(inputToRem);
    }

    foreach (IGH_Param outputToRem_iterator in outputToRemove)
    {
      outputToRem = outputToRem_iterator;
      Params.Output.Add(outputToRem);
    }

    if (mAdvancedInputParams != null)
    {
      if (reader.TryGetBoolean("AdvancedInputsVisible", ref mAdvancedInputParamsVisible) == false)
        mAdvancedInputParamsVisible = true;
    }

    result = true;
    return result;
  }

  //
  // show/hide advanced input parameters
  //
  private void 
  Menu_ClickShowAdvancedInputParams( object sender, EventArgs e ) 
  {
    mAdvancedInputParamsVisible = !mAdvancedInputParamsVisible;
    UpdateAdvancedInputParams();
    ExpireSolution(true);
  }

  //
  // ...show advanced input parameters.
  //
  private void 
  AddAdvancedInputParams() 
  { 
    for (int i=0; i<mAdvancedInputParams.Count; ++i)
      Params.RegisterInputParam(mAdvancedInputParams[i]);

    Params.OnParametersChanged();
    GC.KeepAlive(this);
  }

  //
  // ...hide advanced input parameters.
  //
  private void 
  RemoveAdvancedInputParams() 
  {
    IGH_Param purgeParam = null;
    
    for (int i=0; i<mAdvancedInputParams.Count; ++i)
    {
      int backPos = Params.Input.Count-1;
      purgeParam = Params.Input[backPos];
      Params.UnregisterInputParameter(purgeParam);
    }
    Params.OnParametersChanged();
    GC.KeepAlive(this);
  }

  //
  // update and redraw the interface.
  //
  private void 
  UpdateAdvancedInputParams() 
  {
    if (mAdvancedInputParamsVisible && Params.Input.Count == mBasicInputParamsCount)
      AddAdvancedInputParams();
    else if (!mAdvancedInputParamsVisible && Params.Input.Count > mBasicInputParamsCount) 
      RemoveAdvancedInputParams();
  }

  //
  // retrive names/values for geometry object.
  //
  protected unsafe void 
  AddDictToRhinoObject(GeometryBase pGeometry, TbDbObject* pObject, TbDbObjectId dictId, [MarshalAs(UnmanagedType.U1)] bool byDocument) 
  {
  }

  //
  // retrive names/values for geometry object.
  //
  protected unsafe List<GH_String> 
  AddPropsToRhinoObject(GeometryBase pGeometry, TbDbObject* pObject) 
  {
    return null;
  }

  //
  // retrive names/values for geometry object.
  //
  protected unsafe List<GH_String> 
  AddParamsToRhinoObject(GeometryBase pGeometry, TbDbObject* pObject) 
  {
    return null;
  }

  //
  // retrive names/values for geometry object.
  //
  protected unsafe void 
  AddPropToRhinoObject(GeometryBase pGeometry, char* pName, char* pCategory, char* pDescription, TbRxClass* pType) 
  {
  }
}
}
