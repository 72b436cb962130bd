/*
 * SelectableList whose AddItem adds one item through the inherited Add.
 */
namespace Domain.selectable
{
    public class ExtendedSelectableList : SelectableList
    {
        public void AddItem(SelectableItem item)
        {
            Add(item);
        }
    }
}
