namespace Detection
{
    /// <summary>
    /// Balayage des ports série à la recherche des interfaces connectées.
    /// </summary>
    class rBase
    {
        public struct sInterface
        {
        }
    }
}
