namespace DbSet
{
    /// <summary>
    /// DbSet のメッセージボックスの親ウィンドウ（表示はしない）
    /// </summary>
    public class Form1 : System.Windows.Forms.Form
    {
    }
}
