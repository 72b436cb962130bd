using System.Collections.Generic;

namespace Domain.selectable
{
    /// <summary>
    /// Opções de uma lista de seleção, marcadas ou não.
    /// </summary>
    public class SelectableList : List<SelectableItem>
    {
    }
}
