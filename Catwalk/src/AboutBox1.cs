using System;
using System.Reflection;
using System.Windows.Forms;

namespace Catwalk
{
    /// <summary>
    /// About: product, version, company and copyright from the program's assembly attributes.
    /// </summary>
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            Assembly program = typeof(AboutBox1).Assembly;
            // GetName().Version is the assembly version, four parts such as 1.0.0.0.
            aboutText.Text = Attribute<AssemblyProductAttribute>(program).Product + "\n"
                + "Version " + program.GetName().Version + "\n"
                + Attribute<AssemblyCompanyAttribute>(program).Company + "\n"
                + Attribute<AssemblyCopyrightAttribute>(program).Copyright;
        }

        private static T Attribute<T>(Assembly assembly) where T : Attribute
        {
            // GetCustomAttribute returns null when the assembly lacks the attribute, so the
            // constructor needs all three to be present.
            return (T)System.Attribute.GetCustomAttribute(assembly, typeof(T));
        }
    }
}
