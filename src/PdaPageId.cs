/*
 * The pages the PDA can show. NONE means the PDA is off and shows no page.
 */
public enum PdaPageId
{
	NONE,
	HOME,
	INVENTORY,
	COMBAT_CARD_DECK,
	JOURNAL_CONTENTS,
	JOURNAL,
	DIARY
}
