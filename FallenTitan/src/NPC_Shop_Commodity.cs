/*
 * A plain data holder for one NPC shop item: its ids, name, count, price, currency type, icon path
 * and display attributes.
 */
using UnityEngine;

public class NPC_Shop_Commodity {
    public int commodity_id = 0;
    public long commodity_gmid = 0;
    public string commodity_name;
    public int commodity_num = 0;
    public int commodity_price = 0;
    public int commodity_currency_type = 0;
    public string icon_path;
    public int color = 0;
    public int seal = 0;
    public int commodity_kind = 0;
}
