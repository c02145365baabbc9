/// <summary>
/// Values run 0-4 in declared order; the two Remove variants are 1 and 3.
/// </summary>
public enum Style
{
	OnlyOne,			// 하나만 보게함
	OnlyOneRemove,		// 하나만 보게하고 삭제
	MoreThan,			// 하나이상일때 보게함
	MoreThanRemove,		// 하나이상일때 보게하고 삭제
	MoreThanView,		// 하나이상일때 보게함
}
