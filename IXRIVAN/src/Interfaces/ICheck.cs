/*
 * Editor contract: Edit takes an item and its list position, and Save is raised with
 * CheckEventArgs.
 */
using IXRIVAN.Classes.Misc;
using System;

namespace IXRIVAN.Interfaces
{
    interface ICheck
    {

        event EventHandler<CheckEventArgs> Save;
        void Edit(object item, int positionToEdit);
    }
}
