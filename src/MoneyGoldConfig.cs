using System.Collections.Generic;

public class MoneyGoldConfig
{
    public static readonly MoneyGoldConfig Instance = new MoneyGoldConfig();

    // The money and gold table; item 10 is the one a revival looks up.
    List<MoneyGold> items = new List<MoneyGold> { new MoneyGold { itemId = 10 } };

    public MoneyGold getMoneyGoldByItemId(int itemId)
    {
        return items.Find(item => item.itemId == itemId);
    }
}
