using System.Reflection;
using System.Windows.Forms;

namespace tests
{
    // 测试辅助：读取窗体的私有控件/字段，显示窗体并处理消息
    static class Ui
    {
        public static T Get<T>(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);
        }

        public static void Show(Form f)
        {
            f.Show();
            for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }
    }

    class MissingFieldException : System.Exception
    {
        public MissingFieldException(string name) : base(name) { }
    }
}
