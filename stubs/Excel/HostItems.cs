// Stand-in for Excel and the VSTO runtime, which can't be had here: only the members that the
// workbook customization calls. Worksheets hold their cells in the workbook data of ExcelHost;
// the controls are the real Windows Forms controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ExcelHost;

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    /// <summary>Position of a host item in the order in which the host creates and starts them.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int index) { Index = index; }
        public int Index { get; }
    }

    /// <summary>The calls by which the host runs a host item's life.</summary>
    public interface IEntryPoint
    {
        void Initialize();
        void InitializeDataBindings();
        void FinishInitialization();
        void OnShutdown();
    }
}

namespace Microsoft.VisualStudio.Tools.Office
{
    public abstract class RemoteComponent : IDisposable
    {
        public void Dispose() { }
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public class RibbonReadOnlyCollection { }
}

namespace Microsoft.Office.Tools.Excel
{
    using Microsoft.VisualStudio.Tools.Applications.Runtime;

    /// <summary>Cached data: nothing is cached in the stand-in.</summary>
    public class CachedDataHost
    {
        public bool IsCacheInitialized { get { return false; } }
        public void FillCachedData(object hostItem) { }
        public void StartCaching(object hostItem, string memberName) { }
        public void StopCaching(object hostItem, string memberName) { }
        public bool IsCached(object hostItem, string memberName) { return false; }
        public bool NeedsFill(object hostItem, string memberName) { return false; }
    }

    /// <summary>What a workbook and its worksheets share: the life the host runs.</summary>
    public abstract class HostItem : IEntryPoint, ISupportInitialize
    {
        public event EventHandler Startup;
        public event EventHandler Shutdown;

        protected object ItemProvider { get { return null; } }
        protected object HostContext { get { return null; } }
        protected CachedDataHost DataHost { get; } = new CachedDataHost();

        protected virtual void Initialize() { }
        protected virtual void InitializeDataBindings() { }
        protected virtual void FinishInitialization() { OnStartup(); }
        protected virtual void OnStartup() { Startup?.Invoke(this, EventArgs.Empty); }
        protected virtual void OnShutdown() { Shutdown?.Invoke(this, EventArgs.Empty); }

        public void BeginInit() { }
        public void EndInit() { }

        void IEntryPoint.Initialize() { Initialize(); }
        void IEntryPoint.InitializeDataBindings() { InitializeDataBindings(); }
        void IEntryPoint.FinishInitialization() { FinishInitialization(); }
        void IEntryPoint.OnShutdown() { OnShutdown(); }
    }

    public class Workbook : HostItem
    {
        public Workbook(string primaryCookie, string identifier) { }
    }

    public class Worksheet : HostItem
    {
        internal readonly Sheet Cells;
        internal readonly List<Control> HostControls = new List<Control>();

        /// <summary>The primary cookie names the sheet in the workbook data.</summary>
        public Worksheet(string primaryCookie, string identifier)
        {
            Cells = Host.Data.GetSheet(primaryCookie);
            Host.Sheets.Add(this);
        }

        public BindingContext BindingContext { get; } = new BindingContext();

        /// <summary>A range by the sheet's name for it or by an A1 address ("B23", "B133:H193").</summary>
        public Microsoft.Office.Interop.Excel.Range get_Range(object Cell1, object Cell2)
        {
            return new Microsoft.Office.Interop.Excel.Range(Cells, Cells.Resolve((string)Cell1));
        }
    }

    public class Chart : ISupportInitialize, IDisposable
    {
        public Chart(object itemProvider, object hostContext, string primaryCookie, Worksheet container, string identifier) { }
        public void BeginInit() { }
        public void EndInit() { }
        public void Dispose() { }
    }

    public class NamedRange : Microsoft.VisualStudio.Tools.Office.RemoteComponent, ISupportInitialize
    {
        public NamedRange(object itemProvider, object hostContext, string primaryCookie, Worksheet container, string identifier) { }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Microsoft.Office.Tools.Excel.Controls
{
    public class Button : System.Windows.Forms.Button
    {
        public Button(object itemProvider, object hostContext, string primaryCookie, string name, Worksheet container, string identifier)
        {
            Name = name;
            container.HostControls.Add(this);
        }
    }

    public class ComboBox : System.Windows.Forms.ComboBox
    {
        public ComboBox(object itemProvider, object hostContext, string primaryCookie, string name, Worksheet container, string identifier)
        {
            Name = name;
            container.HostControls.Add(this);
        }

        /// <summary>
        /// .NET Framework, which Excel runs, deselects a list whose data source is removed, so
        /// SelectedIndexChanged fires; Mono's ComboBox empties it without the event.
        /// </summary>
        protected override void OnDataSourceChanged(EventArgs e)
        {
            if (DataSource == null && SelectedIndex != -1)
                SelectedIndex = -1;
            base.OnDataSourceChanged(e);
        }
    }

    public class CheckBox : System.Windows.Forms.CheckBox
    {
        public CheckBox(object itemProvider, object hostContext, string primaryCookie, string name, Worksheet container, string identifier)
        {
            Name = name;
            container.HostControls.Add(this);
        }
    }

    public class RadioButton : System.Windows.Forms.RadioButton
    {
        public RadioButton(object itemProvider, object hostContext, string primaryCookie, string name, Worksheet container, string identifier)
        {
            Name = name;
            container.HostControls.Add(this);
        }
    }
}
