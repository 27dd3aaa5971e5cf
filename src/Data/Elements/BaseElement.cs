/*
 * Base for stored data elements: carries a numeric ID, visibility and removal flags, and an
 * ElementChanged event that BaseDataManager relays to its own subscribers. Update copies only the
 * ID, and Dispose is the hook RemoveElement calls before dropping an element.
 */
using System.Collections.Generic;
using HomeAlarm.DataTypes;

namespace HomeAlarm.Data.Elements
{
    public class BaseElement
    {
        public BoolField Visible;
        public BoolField MarkedToRemove;

        protected ushort id = ushort.MaxValue;

        public ushort ID
        {
            get { return id; }
            set { id = value; }
        }

        internal SortedDictionary<string, DataType> Members = new SortedDictionary<string, DataType>();


        public delegate void ElementChangedDelegate(BaseElement element);

        public event ElementChangedDelegate ElementChanged;

        public virtual void Update(BaseElement element)
        {
            ID = element.ID;
        }

        public void OnElementChanged()
        {
            if (ElementChanged != null)
            {
                ElementChanged(this);
            }
        }

        public virtual void Dispose()
        {

        }
    }
}
