/*
 * Stand-in for Microsoft.Office.Tools.AddIn, the VSTO add-in base: the host creates the add-in,
 * hands it the Application with Start, which raises Startup and asks for the add-in's ribbons.
 */
using System;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Tools
{
    public abstract class AddIn
    {
        public Microsoft.Office.Interop.Excel.Application Application { get; private set; }
        public event EventHandler Startup;

        /// <summary>Runs the add-in's startup and gives back its ribbons, whose Load the host raises.</summary>
        public OfficeRibbon[] Start(Microsoft.Office.Interop.Excel.Application application)
        {
            Application = application;
            Startup?.Invoke(this, EventArgs.Empty);
            return CreateRibbonObjects();
        }

        protected abstract OfficeRibbon[] CreateRibbonObjects();
    }
}
