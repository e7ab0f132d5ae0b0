public static class ExtraData
{
    /// <summary>
    /// Revivals left in this run: 1000 gold buys one with 2 left, 2000 with 1 left.
    /// </summary>
    public static int RevivalCount = 2;

    public static bool HasRevivalCount()
    {
        return RevivalCount > 0;
    }

    public static void UpdateRevivalCount()
    {
        RevivalCount--;
    }
}
