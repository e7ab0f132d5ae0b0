/// <summary>
/// One item of the money and gold table.
/// </summary>
public class MoneyGold
{
    public int itemId;
}
