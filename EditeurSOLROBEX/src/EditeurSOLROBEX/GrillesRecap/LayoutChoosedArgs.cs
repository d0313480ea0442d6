/*
 * Event data that carries one ModeleRecap to the event's handlers.
 */
using System;

namespace EditeurSOLROBEX.GrillesRecap
{
    public class LayoutChoosedArgs : EventArgs
    {
        public ModeleRecap Modele { get; set; }
    }

}
