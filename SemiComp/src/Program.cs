namespace SemiComp_ {
    using System;
    using System.IO;

    /// <summary>
    /// Does Excel's part in the stand-in (stubs/Excel): opens the workbook data in the program's
    /// folder, starts the sheets, shows the window and saves the data there when it closes.
    /// </summary>
    static class Program {
        [STAThread]
        static void Main() {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SemiComp.workbook.txt");
            ExcelHost.Host.Open(path);
            ExcelHost.Host.Start(typeof(Program).Assembly);
            ExcelHost.Host.Run();
            ExcelHost.Host.Data.Save(path);
        }
    }
}
