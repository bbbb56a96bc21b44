// Stands in for the native half of the plug-in's mixed-mode assembly: the engine's enums.
namespace Belvavia { public enum ErrorStatus { eOk = 0, kRxOk = 0, OK = 0, eNotImplementedYet = 1, eNotApplicable, eInvalidInput, eInvalidIndex, eOutOfRange, eNullObjectPointer, eWrongObjectType, eInvSettings, eInvDxfName, kRxIllegalIndex, kRxNullEntityPointer, kRxNotInitialized, kRxInvalidInput, kInvalidData, InvalidInput, KeyNotFoundInPropertyTable } }
namespace Tibo { internal enum ErrorStatus { eOk = 0, OK = 0, eNotApplicable = 1, eInvalidInput, eFileAccessErr, BadArgument } }
namespace TbRx { internal enum Ordering { kLessThan = -1, eLessThan = -1, kEqual = 0, eEqual = 0, kGreaterThan = 1, eGreaterThan = 1, kNotOrderable = 2, eNotOrderable = 2, NotOrderable = 2 } }
namespace TbDb { internal enum OpenMode { kForRead = 0, kForWrite = 1, kForNotify = 2 } }
