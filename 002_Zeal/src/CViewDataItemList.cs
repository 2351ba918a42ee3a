/*
 * Mirrors the slave device's item catalog tab pages from the main form's project into an editable
 * list of pages and items, and writes the user-editable fields back. ProjectToItemList must run
 * first: it creates both the page list and a lookup by trimmed Modbus ID, which ItemListToProject
 * and RenewIsRegistered then read. RenewIsRegistered marks each item whose Modbus ID appears on
 * any line of the main form's register map pages. Items keep their catalog positions, so page and
 * item indexes line up with the project's tab pages on the way back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace Zeal
{
    class CViewDataItemList
    {
        /// <summary>
        /// Null until ProjectToItemList runs. Each call replaces it with a new list holding one
        /// entry per catalog tab page, in catalog order.
        /// </summary>
        public List<CItemListPage> ItemListPage { get; set; } = null;
        /// <summary>
        /// Keyed by the trimmed Modbus ID. It holds the same item objects as the pages, so an edit
        /// made through either one is seen by both.
        /// </summary>
        public Dictionary<string, CItemListPage.CItemListItem> ItemListDic { get; set; } = null;
        private FormMain Main { get; set; } = null;

        public CViewDataItemList(FormMain main)
        {
            this.Main = main;
        }

        // プロジェクトをItemListに転送
        public bool ProjectToItemList()
        {
            // Rebuilding both collections here drops any edits not yet written back with
            // ItemListToProject.
            this.ItemListPage = new List<CViewDataItemList.CItemListPage>();
            this.ItemListDic = new Dictionary<string, CItemListPage.CItemListItem>();

            for (int itempage = 0; itempage < Main.ZealProject.SlaveDevice.ItemCatalogTabPages.Count; itempage++)
            {
                CItemListPage itemListPage = new CItemListPage();

                itemListPage.PageName = Main.ZealProject.SlaveDevice.ItemCatalogTabPages[itempage].TabPageName;

                for (int itemCatalogUserInfos = 0; itemCatalogUserInfos < Main.ZealProject.SlaveDevice.ItemCatalogTabPages[itempage].ItemCatalogUserInfos.Count; itemCatalogUserInfos++)
                {
                    CZealProject.CMasterDevice.CItemCatalogUserInfos catalogInfo = Main.ZealProject.SlaveDevice.ItemCatalogTabPages[itempage].ItemCatalogUserInfos[itemCatalogUserInfos];

                    CItemListPage.CItemListItem itemListItem = new CItemListPage.CItemListItem();

                    // Default name, Modbus ID and maximum data count come from the catalog's
                    // internal info, and ItemListToProject does not write them back. The other
                    // four fields are written back.
                    itemListItem.DefaultItemName = catalogInfo.InternalInfo.ItemName;
                    itemListItem.UserItemName = catalogInfo.UserItemName;
                    itemListItem.ModbusId = catalogInfo.InternalInfo.ModbusId;
                    itemListItem.MaxDataCount = catalogInfo.InternalInfo.MaxDataCount;
                    itemListItem.Comment = catalogInfo.Comment;
                    itemListItem.FgColor = catalogInfo.FgColor;
                    itemListItem.BgColor = catalogInfo.BgColor;

                    itemListPage.Item.Add(itemListItem);

                    {
                        // Add throws when the key is already present. With two items whose IDs
                        // trim to the same text, such as "A1 " and "A1", the dictionary keeps the
                        // first, while both stay in the page list.
                        try
                        {
                            ItemListDic.Add(itemListItem.ModbusId.Trim(), itemListItem);
                        }
                        catch
                        {
                            // 重複しても無視
                        }
                    }
                }

                this.ItemListPage.Add(itemListPage);
            }

            return (true);
        }

        // ItemListをプロジェクトに転送
        public bool ItemListToProject()
        {
            int itempage;

            // Covers every page except the last. When the loop ends, itempage equals
            // ItemListPage.Count - 1, and the block below uses it for the last page. For example,
            // with 3 pages, pages 0 and 1 are copied here and page 2 below.
            for (itempage = 0; itempage < ItemListPage.Count - 1; itempage++)
            {
                for (int itemCatalogUserInfos = 0; itemCatalogUserInfos < ItemListPage[itempage].Item.Count; itemCatalogUserInfos++)
                {
                    // Pairs items by position, so it relies on the page and item order built by
                    // ProjectToItemList.
                    CZealProject.CMasterDevice.CItemCatalogUserInfos catalogInfo = Main.ZealProject.SlaveDevice.ItemCatalogTabPages[itempage].ItemCatalogUserInfos[itemCatalogUserInfos];
                    CItemListPage.CItemListItem itemListItem = ItemListPage[itempage].Item[itemCatalogUserInfos];

                    catalogInfo.UserItemName = itemListItem.UserItemName;
                    catalogInfo.Comment = itemListItem.Comment;
                    catalogInfo.FgColor = itemListItem.FgColor;
                    catalogInfo.BgColor = itemListItem.BgColor;
                }
            }

            // Only the last page's name is written back, and it goes to MyPage rather than to a
            // catalog tab page.
            Main.ZealProject.SlaveDevice.MyPage.TabPageName = ItemListPage[itempage].PageName;
            // Copies the last page's items back the same way as the loop above.
            for (int itemCatalogUserInfos = 0; itemCatalogUserInfos < ItemListPage[itempage].Item.Count; itemCatalogUserInfos++)
            {
                CZealProject.CMasterDevice.CItemCatalogUserInfos catalogInfo = Main.ZealProject.SlaveDevice.ItemCatalogTabPages[itempage].ItemCatalogUserInfos[itemCatalogUserInfos];
                CItemListPage.CItemListItem itemListItem = ItemListPage[itempage].Item[itemCatalogUserInfos];

                catalogInfo.UserItemName = itemListItem.UserItemName;
                catalogInfo.Comment = itemListItem.Comment;
                catalogInfo.FgColor = itemListItem.FgColor;
                catalogInfo.BgColor = itemListItem.BgColor;
            }

            return (true);
        }

        // 登録済み（デバイス読み取り項）を更新する
        public void RenewIsRegistered()
        {
            bool isRegistered = false;

            foreach (var registeredItemList in ItemListPage)
            {
                foreach (var registeredItem in registeredItemList.Item)
                {
                    // Reset for each item so that one item's match does not carry over to the
                    // next.
                    isRegistered = false;
                    // ToList and ToArray iterate over snapshots of the register map's pages and
                    // lines.
                    foreach (var registeredMapPage in Main.ViewDataRegisterMap.Page.ToList())
                    {
                        foreach (var registeredMapPageLine in registeredMapPage.Line.ToArray())
                        {
                            // Compares Modbus IDs exactly, without the trimming used for the
                            // dictionary keys.
                            if (registeredItem.ModbusId == registeredMapPageLine.ModbusId)
                            {
                                isRegistered = true;
                            }
                            // Stops at the first matching line. The same check after the inner
                            // loop then leaves the page loop too.
                            if (isRegistered)
                            {
                                break;
                            }
                        }
                        if (isRegistered)
                        {
                            break;
                        }
                    }

                    // Items whose ID appears on no line end up false, so earlier marks are
                    // cleared.
                    registeredItem.IsRegistered = isRegistered;
                }
            }
        }

        /// <summary>
        /// One catalog tab page: its display name and its items in catalog order.
        /// </summary>
        public class CItemListPage
        {
            public string PageName { get; set; }
            public List<CItemListItem> Item { get; set; }

            public CItemListPage()
            {
                this.PageName = "";
                this.Item = new List<CItemListItem>();
            }

            public class CItemListItem
            {
                public bool IsRegistered { get; set; }
                public string DefaultItemName { get; set; }
                public string UserItemName { get; set; }
                public string ModbusId { get; set; }
                public int MaxDataCount { get; set; }
                public string Comment { get; set; }
                public Color FgColor { get; set; }
                public Color BgColor { get; set; }

                /// <summary>
                /// Defaults are empty text, black on white and not registered. MaxDataCount stays
                /// 0.
                /// </summary>
                public CItemListItem()
                {
                    this.IsRegistered = false;
                    this.DefaultItemName = "";
                    this.UserItemName = "";
                    this.ModbusId = "";
                    this.Comment = "";
                    this.FgColor = Color.Black;
                    this.BgColor = Color.White;
                }
            }
        }
    }
}
