namespace Utilities
{
    /// <summary>
    /// One stored registration key, as a row of the Key dialog's grid.
    /// </summary>
    public class aKey
    {
        public aKey(string key)
        {
            Key = key;
        }

        public string Key { get; }
    }
}
