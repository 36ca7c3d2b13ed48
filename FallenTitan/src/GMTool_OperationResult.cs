/// <summary>
/// Eleven GMTool result codes, with O_Success as zero and O_WrongValue as ten.
/// </summary>
public enum GMTool_OperationResult
{
	O_Success,
	O_Fail,
	O_NotExistRoleName,
	O_NotExistAccountName,
	O_NotInMemery,
	O_OffLine,
	O_MaxPlayerInMemery,
	O_LoginFail,
	O_NotExistThisEquip,
	O_NeedGroupName,
	O_WrongValue
}
