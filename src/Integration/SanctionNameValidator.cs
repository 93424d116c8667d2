namespace ZalsaRen.Integration.Sanction.Integration
{
    /// <summary>
    /// Makes a name usable as a case entity name: each character that a file name can't hold
    /// becomes an underscore, and surrounding white space is trimmed.
    /// </summary>
    public class SanctionNameValidator : ISanctionNameValidator
    {
        private static readonly char[] InvalidCharacters = { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };

        public string MakeValidEntityName(string name)
        {
            foreach (char invalidCharacter in InvalidCharacters)
            {
                name = name.Replace(invalidCharacter, '_');
            }

            return name.Trim();
        }
    }
}
