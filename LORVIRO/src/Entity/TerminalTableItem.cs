using System;
using System.Collections.Generic;

namespace LORVIRO.Entity
{
    /// <summary>
    /// An entry of one of a terminal's access tables (pass times, time groups, time zones), kept
    /// locally by terminal (DN) and number (ID). Subclasses hold the cache and the store calls.
    /// </summary>
    [Serializable]
    public abstract class TerminalTableItem<T> : BaseEntity, IComparable<T> where T : TerminalTableItem<T>
    {
        /// <summary>
        /// A terminal keeps 32 entries per table: 0 is "Passes" and 31 "NoEntry"; new entries
        /// take the first free number between them.
        /// </summary>
        private const int FirstFreeId = 1;
        private const int LastFreeId = 30;

        private int _id;
        private int _dn;
        private string _itemName = string.Empty;
        private string _remark = string.Empty;

        /// <summary>
        /// 编号（0-31，设备内唯一）
        /// </summary>
        public int ID { get { return _id; } set { _id = value; } }

        /// <summary>
        /// 设备号
        /// </summary>
        public int DN { get { return _dn; } set { _dn = value; } }

        /// <summary>
        /// 名称（"Passes"/"NoEntry" for the two built-in entries）
        /// </summary>
        public string ItemName { get { return _itemName; } set { _itemName = value ?? string.Empty; } }

        public string Remark { get { return _remark; } set { _remark = value ?? string.Empty; } }

        /// <summary>The cache of all terminals' entries of this table.</summary>
        protected abstract List<T> Items { get; }

        protected abstract void Store();

        protected abstract void Remove();

        /// <summary>Checks what the table itself needs before a save; throws when it is wrong.</summary>
        protected virtual void Validate()
        {
        }

        /// <summary>
        /// The entries of terminal dn, by number.
        /// </summary>
        protected static List<T> OfTerminal(List<T> items, int dn)
        {
            return items.FindAll(delegate(T item) { return item.DN == dn; });
        }

        /// <summary>
        /// Entry id of terminal dn, or null when the terminal has none with that number.
        /// </summary>
        protected static T Find(List<T> items, int dn, int id)
        {
            return items.Find(delegate(T item) { return item.DN == dn && item.ID == id; });
        }

        private int GetNewID()
        {
            for (int id = FirstFreeId; id <= LastFreeId; id++)
            {
                if (Find(Items, DN, id) == null) return id;
            }
            throw new Exception(Res.Messages.PassTimeSaveAlarm);
        }

        /// <summary>
        /// 保存。A new entry gets the first free number of its terminal; an entry that is not
        /// new keeps its number (the built-in 0 and 31 are saved that way).
        /// </summary>
        public override void Save()
        {
            if (string.IsNullOrEmpty(ItemName)) throw new Exception(Res.Messages.ErrItemNameEmpty);
            Validate();
            foreach (T item in Items)
            {
                if (ReferenceEquals(item, this) || item.DN != DN || (!IsNew && item.ID == ID)) continue;
                if (item.ItemName == ItemName) throw new Exception(string.Format(Res.Messages.ErrItemNameRepeat, ItemName));
            }
            if (IsNew) ID = GetNewID();

            Store();

            IsNew = false;
            UpdateData();
            ClearErr();
        }

        public override void Delete()
        {
            if (IsNew) return;
            Remove();
            Items.RemoveAll(delegate(T item) { return item.DN == DN && item.ID == ID; });
            ClearErr();
        }

        protected override void UpdateData()
        {
            List<T> items = Items;
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].DN == DN && items[i].ID == ID)
                {
                    items[i] = (T)this;
                    return;
                }
            }
            items.Add((T)this);
            items.Sort();
        }

        public int CompareTo(T other)
        {
            int c = DN.CompareTo(other.DN);
            if (c != 0) return c;
            return ID.CompareTo(other.ID);
        }
    }
}
