using System.Collections.Generic;

namespace Domain.selectable
{
    public class ExtendedSelectableList : List<SelectableItem>
    {
        public void AddItem(SelectableItem item)
        {
            Add(item);
        }
    }
}
