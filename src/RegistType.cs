/// <summary>
/// Registration slot states, numbered 0 to 4 from eNone to eSuccess.
/// </summary>
public enum RegistType
{
	eNone,
	eBase,
	eMaterial,
	eFail,
	eSuccess,
	
}
