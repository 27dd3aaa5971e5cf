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

            return (ushort) (Elements.Max(element => element.ID) + 1);
        }

        public ushort GetNextAvailableID(ushort min, ushort max)
        {
            ushort val = min;

            foreach (BaseElement element in Elements)
            {
                if (val == element.ID && element.ID < max)
                {
                    if (element.MarkedToRemove.Value)
                    {
                        val = element.ID;
                        break;
                    }

                    val = (ushort) (element.ID + 1);
                }
            }

            if (Elements.Where(element => element.ID == val && element.MarkedToRemove.Value == false).Count() > 0)
                return (0xFFFF);

            return val;
        }

        public BaseElement GetElementByIndex(ushort ID)
        {
            int id = Elements.FindIndex(el => el.ID == ID);

            if (id > -1) return Elements[id];

            return null;
        }

        public virtual void AddElement(BaseElement element)
        {
            if (GetElementByIndex(element.ID) != null)
            {
                UpdateElement(element);
            }
            else
            {
                element.ElementChanged += OnElementChanged;
                int ix = 0;
                for (int i = 0; i < Elements.Count; i++)
                {
                    if (element.ID > Elements[i].ID)
                        ix = i + 1;
                }
                Elements.Insert(ix, element);
            }
        }

        public void RemoveElement(ushort ID)
        {
            BaseElement element = GetElementByIndex(ID);

            if (element != null)
            {
                element.Dispose();
                Elements.Remove(element);
            }
        }

        public void UpdateElement(BaseElement element)
        {
            int id = Elements.FindIndex(el => el.ID == element.ID);

            if (id > -1)
            {
                Elements[id].ElementChanged -= OnElementChanged;
                element.ElementChanged += OnElementChanged;
                Elements[id] = element;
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
