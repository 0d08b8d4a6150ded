/*
 * Holds one paint entry and its price options. itemID and resID are numeric strings that
 * OnPaintUpdateDate parses; time is in seconds with -1 meaning none, and buytype takes the values
 * 0, 1 and 2 written there.
 */
using System.Collections.Generic;

namespace TankUnity
{
public class PaintItemData
    {
	  public string                      itemID;
      public string                      icon;
      public string                      detail;
      public string                      name;
      public int                         type;
      public int                         buytype;
	  public string                      resID;
      public int time    = -1;
      public uint moneyType;
      public List<PaintPriceDataItem>    priceItem;
	  
    }
    
public class PaintPriceDataItem
    {
      public int                         gamemoney;
      public int                         rmb;
      public string                      time;
    }
}
