/// <summary>
/// Three inventory exception cases, numbered 0 to 2 in declaration order.
/// </summary>
public enum InvenException
{
	EXP_EQUIPMENT,
	EXP_EQUIPMENTSELL,
	EXP_DIFFERENTCHARACTER,
}
