using System;
using System.Collections.Generic;
using System.Globalization;
using Swift;
using Swift.Lib;

/// <summary>
/// Builds one entity of a container from its fields (the container gives it its index).
/// </summary>
public delegate Entity CreatEntityCallback(Dbase data);

namespace Ixvera.Gs
{
    /// <summary>
    /// A piece of the player's data (the profile, one card, one stage...). Its fields live in one
    /// Dbase, keyed as the server sends them, and the typed properties of the subclasses read and
    /// write that Dbase. Index is the key of the object in its container ("" for the profile).
    /// Every change, from the server or from the rules, is reported to the sync routines the views
    /// registered for the player (class type 0) with the changed fields.
    /// </summary>
    public class PlayerEntity : Entity
    {
        public const int SYNC_CLASS_TYPE = 0;

        protected Dbase data = new Dbase();

        public string Index { get; internal set; }

        public PlayerEntity()
        {
            Index = string.Empty;
        }

        /// <summary>
        /// The field converted to T; default(T) when the field is missing.
        /// </summary>
        public T Get<T>(string key)
        {
            object value = data.Query(key);
            if (value == null)
                return default(T);
            if (value is T)
                return (T)value;
            return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Writes one field and reports it to the sync routines.
        /// </summary>
        public void Set(string key, object value)
        {
            data[key] = value;
            Notify(new Dbase(key, value));
        }

        /// <summary>
        /// Merges the fields the server sent into this object and reports them in one call.
        /// </summary>
        public virtual void Refresh(Dbase fields)
        {
            if (fields == null)
                return;
            data.CopyDbase(fields);
            Notify(fields);
        }

        /// <summary>
        /// A copy of the fields, in the layout the server sends.
        /// </summary>
        public Dbase Export()
        {
            Dbase copy = new Dbase();
            copy.CopyDbase(data);
            return copy;
        }

        protected void Notify(Dbase dirtyFields)
        {
            NotifySyncRoutines(SYNC_CLASS_TYPE, this, data, dirtyFields);
        }

        protected void Add(string key, int num)
        {
            Set(key, data.QueryInt(key) + num);
        }
    }

    /// <summary>
    /// The player's objects of one kind, by index. The section Dbase maps each index to the
    /// object's fields; RefreshKey is the name of the section in the login reply and in the
    /// refresh records the server sends.
    /// </summary>
    public class PlayerEntityContainer<T> where T : PlayerEntity, new()
    {
        protected IDataDomain domain;
        protected CreatEntityCallback creator;
        private Dictionary<string, T> entities = new Dictionary<string, T>();

        public PlayerEntityContainer(IDataDomain domain, string refreshKey, CreatEntityCallback creator, Dbase data)
        {
            this.domain = domain;
            this.creator = creator;
            RefreshKey = refreshKey;
            Refresh(data);
        }

        public string RefreshKey { get; protected set; }

        public int Count
        {
            get { return entities.Count; }
        }

        public ICollection<T> Values
        {
            get { return entities.Values; }
        }

        /// <summary>
        /// The object under index; null when there is none.
        /// </summary>
        public T Query(string index)
        {
            T entity;
            if (index != null && entities.TryGetValue(index, out entity))
                return entity;
            return null;
        }

        /// <summary>
        /// Creates the object under index from its fields, replacing one already there.
        /// </summary>
        public T New(string index, Dbase fields)
        {
            Dbase props = fields ?? new Dbase();
            T entity = CreateEntity(props);
            entity.Index = index;
            entities[index] = entity;
            entity.Refresh(props);
            return entity;
        }

        /// <summary>
        /// A new empty object: the one the creation callback builds, else a plain T.
        /// </summary>
        protected virtual T CreateEntity(Dbase fields)
        {
            T entity = creator != null ? creator(fields) as T : null;
            return entity ?? new T();
        }

        public bool Remove(string index)
        {
            return index != null && entities.Remove(index);
        }

        /// <summary>
        /// Applies a section: each index with fields creates the object or merges the fields into
        /// it; an index with null removes the object.
        /// </summary>
        public void Refresh(Dbase section)
        {
            if (section == null)
                return;
            foreach (KeyValuePair<string, object> kv in section)
            {
                Dbase fields = section.QueryDbase(kv.Key);
                if (kv.Value == null)
                {
                    Remove(kv.Key);
                    continue;
                }
                T entity = Query(kv.Key);
                if (entity == null)
                    New(kv.Key, fields);
                else
                    entity.Refresh(fields);
            }
        }

        /// <summary>
        /// The section in the layout the server sends: index to a copy of the fields.
        /// </summary>
        public Dbase Export()
        {
            Dbase section = new Dbase();
            foreach (KeyValuePair<string, T> kv in entities)
                section[kv.Key] = kv.Value.Export();
            return section;
        }
    }
}
