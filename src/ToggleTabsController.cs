/*
 * Maps an inventory tab id to a store-selection design event and logs it through the GA manager
 * singleton.
 */
using UnityEngine;

public class ToggleTabsController : MonoBehaviour {

	public CustomToggleUI[] TabsList;
	public void OnTabClick(GameObject go)
	{
	}

	public void SwitchTab(MainMManager.INVENTORY_TABS tabId)
	{
	}
	public void logGAEvent(MainMManager.INVENTORY_TABS id)
	{
		// An id that is not one of the four listed tabs logs nothing.
		switch(id)
		{
		case MainMManager.INVENTORY_TABS.ITEMS_TAB:
			SingeltonBase<GAManager>.Instance.LogDesignEvent("Store Selection Menu:Item");
			break;
		case MainMManager.INVENTORY_TABS.BOOST_TAB:
			SingeltonBase<GAManager>.Instance.LogDesignEvent("Store Selection Menu:Boost");
			break;
		case MainMManager.INVENTORY_TABS.GOLD_GOLD:
			SingeltonBase<GAManager>.Instance.LogDesignEvent("Store Selection Menu:Gold");
			break;
		case MainMManager.INVENTORY_TABS.CASH_TAB:
			SingeltonBase<GAManager>.Instance.LogDesignEvent("Store Selection Menu:Cash");
			break;
		}
	}
}
