/*
 * One entry of the father's journal kept in the bookmark; it is either still encrypted or
 * decrypted.
 */
public class JournalEntry
{
	public bool isDecrypted;
}
