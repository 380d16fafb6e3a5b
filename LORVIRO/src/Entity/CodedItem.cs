using System;
using System.Collections.Generic;

namespace LORVIRO.Entity
{
    /// <summary>
    /// A named entry kept in a cache by its code: a letter and three digits (E001 segments, S001
    /// shifts, G001 shift groups, P001 places). Subclasses hold the cache and the store calls.
    /// </summary>
    [Serializable]
    public abstract class CodedItem<T> : BaseEntity, IComparable<T> where T : CodedItem<T>
    {
        private string _id = string.Empty;
        private string _name = string.Empty;
        private string _remark = string.Empty;

        /// <summary>
        /// 编号
        /// </summary>
        public string ID { get { return _id; } set { _id = value ?? string.Empty; } }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get { return _name; } set { _name = value ?? string.Empty; } }

        public string Remark { get { return _remark; } set { _remark = value ?? string.Empty; } }

        /// <summary>The letter the codes of this kind start with.</summary>
        protected abstract string Prefix { get; }

        /// <summary>The cache of all entries of this kind.</summary>
        protected abstract List<T> Items { get; }

        protected abstract void Store();

        protected abstract void Remove();

        /// <summary>Checks what the kind itself needs before a save; throws when it is wrong.</summary>
        protected virtual void Validate()
        {
        }

        /// <summary>
        /// The entry with code id (any case), or null.
        /// </summary>
        protected static T Find(List<T> items, string id)
        {
            if (id == null) return null;
            return items.Find(delegate(T item) { return string.Equals(item.ID, id, StringComparison.OrdinalIgnoreCase); });
        }

        /// <summary>
        /// The first free number: P001, P002, P004 gives P003.
        /// </summary>
        private string GetNewID()
        {
            int next = 1;
            while (Find(Items, Prefix + next.ToString().PadLeft(3, '0')) != null) next++;
            return Prefix + next.ToString().PadLeft(3, '0');
        }

        /// <summary>
        /// 保存。The name must be given and unique; a new entry keeps a free code it was given,
        /// otherwise it takes the first free one.
        /// </summary>
        public override void Save()
        {
            if (string.IsNullOrEmpty(Name)) throw new Exception(Res.Messages.ErrItemNameEmpty);
            Validate();
            foreach (T item in Items)
            {
                if (ReferenceEquals(item, this) || (!IsNew && item.ID == ID)) continue;
                if (item.Name == Name) throw new Exception(string.Format(Res.Messages.ErrItemNameRepeat, Name));
            }
            if (IsNew && (string.IsNullOrEmpty(ID) || Find(Items, ID) != null)) ID = GetNewID();

            Store();

            IsNew = false;
            UpdateData();
            ClearErr();
        }

        public override void Delete()
        {
            if (IsNew) return;
            Remove();
            Items.RemoveAll(delegate(T item) { return item.ID == ID; });
            ClearErr();
        }

        protected override void UpdateData()
        {
            List<T> items = Items;
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].ID == ID)
                {
                    items[i] = (T)this;
                    return;
                }
            }
            items.Add((T)this);
            items.Sort();
        }

        public override string ToString()
        {
            return _name;
        }

        public int CompareTo(T other)
        {
            return string.CompareOrdinal(ID, other.ID);
        }
    }
}
