// The project's My namespace: the application (its command-line arguments), the computer (its
// name) and the forms' default instances, on the Visual Basic runtime's own classes.
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.Devices;

namespace com.hp.cpc.asl.My
{
    internal class MyApplication : WindowsFormsApplicationBase
    {
    }

    internal class MyComputer : Computer
    {
    }

    internal static class MyProject
    {
        private static MyApplication application;
        private static MyComputer computer;
        private static MyForms forms;

        internal static MyApplication Application
        {
            get { return application ?? (application = new MyApplication()); }
        }

        internal static MyComputer Computer
        {
            get { return computer ?? (computer = new MyComputer()); }
        }

        internal static MyForms Forms
        {
            get { return forms ?? (forms = new MyForms()); }
        }

        internal sealed class MyForms
        {
            private global::com.hp.cpc.asl.feedbackpro04 m_feedbackpro04;

            // The form's default instance, made anew once it has been disposed.
            public global::com.hp.cpc.asl.feedbackpro04 feedbackpro04
            {
                get
                {
                    if (m_feedbackpro04 == null || m_feedbackpro04.IsDisposed)
                    {
                        m_feedbackpro04 = new global::com.hp.cpc.asl.feedbackpro04();
                    }
                    return m_feedbackpro04;
                }
                set { m_feedbackpro04 = value; }
            }
        }
    }
}
