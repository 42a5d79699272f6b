// Stand-in for Android's API (Android.Views: IMenu, IMenuItem, IContextMenu, IContextMenuContextMenuInfo,
// MenuInflater): a menu is a list of items; MenuInflater reads Resources/menu/<name>.xml.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
    public partial interface IMenuItem
    {
        int ItemId { get; }
    }

    public partial interface IMenu
    {
        IMenuItem Add(int groupId, int itemId, int order, string title);
        IMenuItem FindItem(int id);
        IMenuItem GetItem(int index);
        int Size();
    }

    public partial interface IContextMenu : IMenu
    {
        IContextMenu SetHeaderTitle(int titleRes);
        IContextMenu SetHeaderTitle(string title);
    }

    public partial interface IContextMenuContextMenuInfo { }

    public partial class MenuItem : Java.Lang.Object, IMenuItem
    {
        /// <summary>
        /// The title is dropped; an Android menu item keeps it.
        /// </summary>
        public MenuItem(int itemId, string title) { ItemId = itemId; }

        public int ItemId { get; }
    }

    public partial class Menu : Java.Lang.Object, IContextMenu
    {
        readonly Context _context;
        readonly List<IMenuItem> _items = new List<IMenuItem>();

        public Menu(Context context) { _context = context; }

        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new MenuItem(itemId, title);
            _items.Add(item);
            return item;
        }

        public IMenuItem FindItem(int id) => _items.FirstOrDefault(i => i.ItemId == id);
        public IMenuItem GetItem(int index) => _items[index];
        public int Size() => _items.Count;

        public IContextMenu SetHeaderTitle(int titleRes) => SetHeaderTitle(_context.Resources.GetString(titleRes));

        public IContextMenu SetHeaderTitle(string title)
        {
            // The title is ignored, unlike Android, which shows it as the menu header.
            return this;
        }
    }

    public partial class MenuInflater : Java.Lang.Object
    {
        readonly Context _context;

        public MenuInflater(Context context) { _context = context; }

        public void Inflate(int menuRes, IMenu menu)
        {
            var xml = XElement.Load(Path.Combine(ResourceIdManager.ResourcesDir, "menu", ResourceIdManager.GetName("menu", menuRes) + ".xml"));
            foreach (var item in xml.Descendants("item"))
                menu.Add(0, LayoutInflater.IdOf(item), 0, LayoutInflater.TextOf(_context, item, "title"));
        }
    }
}
