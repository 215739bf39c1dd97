// Stand-in for Android.Views.IMenu, IMenuItem and MenuInflater (Mono.Android): menus read from res/menu/*.xml.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Host;

namespace Android.Views
{
    /// <summary>A menu: its items in order.</summary>
    public interface IMenu
    {
        IMenuItem FindItem(int id);
    }

    /// <summary>An item of a menu.</summary>
    public interface IMenuItem
    {
        int ItemId { get; }
        string Title { get; }
        bool IsVisible { get; }
        IMenuItem SetVisible(bool visible);
    }

    /// <summary>The plain menu the host builds.</summary>
    internal sealed class Menu : IMenu
    {
        public readonly List<Item> Items = new List<Item>();

        public IMenuItem FindItem(int id) => Items.FirstOrDefault(i => i.ItemId == id);

        /// <summary>A menu item; IdName is the id as written in the menu file.</summary>
        internal sealed class Item : Java.Lang.Object, IMenuItem
        {
            public int ItemId { get; set; }
            public string IdName { get; set; }
            public string Title { get; set; }
            public bool IsVisible { get; set; } = true;

            public IMenuItem SetVisible(bool visible)
            {
                IsVisible = visible;
                return this;
            }
        }
    }

    /// <summary>Fills a menu from res/menu/NAME.xml (items, also inside groups).</summary>
    public class MenuInflater : Java.Lang.Object
    {
        public void Inflate(int menuRes, IMenu menu)
        {
            foreach (XElement e in Res.Xml(menuRes).Descendants("item"))
            {
                string id = ((string)e.Attribute(Res.AndroidNs + "id"))?.Split('/').Last();
                ((Menu)menu).Items.Add(new Menu.Item
                {
                    ItemId = id == null ? 0 : Res.Id("id", id),
                    IdName = id,
                    Title = Res.Text((string)e.Attribute(Res.AndroidNs + "title")),
                    IsVisible = (string)e.Attribute(Res.AndroidNs + "visible") != "false"
                });
            }
        }
    }
}
