// Stand-in for the LegalActsControl library (editor of the legal-acts list): enums, interfaces and event
// arguments that frmAktyPrawnePreview uses.
using System;
using System.Collections.Generic;
using System.Data;

namespace LegalActsControl.Enums
{
    /// <summary>
    /// Extra buttons under the list (add/edit/delete are always there): None = no more, OnlySetting = the program's
    /// own list in the settings, which can be restored to the factory list.
    /// </summary>
    public enum LegalActsButtonsVisibility
    {
        None,
        OnlySetting
    }
}

namespace LegalActsControl.Interface
{
    public interface INotifyUserControlNames
    {
        void NotifyLegalActsUserControlTexts(Dictionary<string, string> userControlTexts);
        void NotifyLegalActsDataInputTexts(Dictionary<string, string> dataInputTexts);
    }

    public interface INotifyLegalActsButtonsVisibility
    {
        Enums.LegalActsButtonsVisibility Visiblity { get; set; }
    }

    public interface INotifyWithDataFromDatabase
    {
        DataTable GetDataFromDatabase();
    }
}

namespace LegalActsControl.EventArguments
{
    public class LegalActsEventArgs : EventArgs
    {
        public LegalActsEventArgs(int id, string content, bool isReadOnly, bool isVisible)
        {
            Id = id;
            Content = content;
            IsReadOnly = isReadOnly;
            IsVisible = isVisible;
        }

        public int Id { get; }
        public string Content { get; }
        public bool IsReadOnly { get; }
        public bool IsVisible { get; }
    }
}
