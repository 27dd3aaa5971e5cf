/*
 * Holds a list of elements kept in ascending ID order and hands out IDs for new ones. AddElement
 * inserts by ID or replaces an element that has the same ID. Both paths subscribe the manager to
 * the element's ElementChanged event, so element changes surface through the manager's own event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HomeAlarm.Data.Elements;
using HomeAlarm.UI.Controls;

namespace HomeAlarm.Data.Managers
{
    public class BaseDataManager
    {
        public List<BaseElement> Elements = new List<BaseElement>();

        public ushort GetNextAvailableID()
        {
            if (Elements.Count == 0)
                return 1;

            // Highest ID plus one; 65535 wraps to 0 through the ushort cast.
            return (ushort) (Elements.Max(element => element.ID) + 1);
        }

        /// <summary>
        /// Walks the list in its ascending order, moving nextID past each consecutive taken ID from
        /// min: with min 1 and IDs 1, 2, 4 it goes 1, 2, 3 and returns 3. An element marked for
        /// removal gives back its own ID. If the result is still held by a live element, as when
        /// every ID up to max is taken, 0xFFFF is returned. Reads MarkedToRemove.Value, so that
        /// field must be set on the elements.
        /// </summary>
        public ushort GetNextAvailableID(ushort min, ushort max)
        {
            ushort nextID = min;

            foreach (BaseElement element in Elements)
            {
                if (nextID == element.ID && element.ID < max)
                {
                    if (element.MarkedToRemove.Value)
                    {
                        nextID = element.ID;
                        break;
                    }

                    nextID = (ushort) (element.ID + 1);
                }
            }

            if (Elements.Where(element => element.ID == nextID && element.MarkedToRemove.Value == false).Count() > 0)
                return (0xFFFF);

            return nextID;
        }

        public BaseElement GetElementByID(ushort ID)
        {
            int index = Elements.FindIndex(el => el.ID == ID);

            if (index > -1) return Elements[index];

            return null;
        }

        public virtual void AddElement(BaseElement element)
        {
            if (GetElementByID(element.ID) != null)
            {
                UpdateElement(element);
            }
            else
            {
                element.ElementChanged += OnElementChanged;
                int index = 0;
                // index ends one past the last smaller ID, so the list stays sorted: adding 4 to
                // IDs 1, 3, 5 inserts at index 2.
                for (int i = 0; i < Elements.Count; i++)
                {
                    if (element.ID > Elements[i].ID)
                        index = i + 1;
                }
                Elements.Insert(index, element);
            }
        }

        public void RemoveElement(ushort ID)
        {
            BaseElement element = GetElementByID(ID);

            if (element != null)
            {
                element.Dispose();
                Elements.Remove(element);
            }
        }

        public void UpdateElement(BaseElement element)
        {
            int index = Elements.FindIndex(el => el.ID == element.ID);

            if (index > -1)
            {
                // The handler moves from the old instance to the new one, so the replaced object
                // no longer raises events through this manager; the list position is kept because
                // the ID is the same.
                Elements[index].ElementChanged -= OnElementChanged;
                element.ElementChanged += OnElementChanged;
                Elements[index] = element;
            }
        }

        public delegate void ElementChangedDelegate(BaseElement element);

        public event ElementChangedDelegate ElementChanged;

        public void OnElementChanged(BaseElement element)
        {
            if (ElementChanged != null)
            {
                ElementChanged(element);
            }
        }

        public virtual void table_DataChanged(CTableLayout table, int id) { }


    }
}
