/*
 * Option condition met when every one of its conditions is met.
 * OptionButton walks optionConditionList to draw the icons of the parts.
 */
using System.Collections.Generic;

public class AndOptionCondition : OptionCondition
{
	public List<OptionCondition> optionConditionList;

	public AndOptionCondition(params OptionCondition[] optionConditions)
	{
		optionConditionList = new List<OptionCondition>(optionConditions);
	}

	public bool IsMet(Bookmark bookmark)
	{
		for(int i = 0; i < optionConditionList.Count; i++)
		{
			if(! optionConditionList[i].IsMet(bookmark))
			{
				return false;
			}
		}
		return true;
	}
}
