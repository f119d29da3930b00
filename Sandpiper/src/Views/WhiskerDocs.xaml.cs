/*
 * Lists the common questions from MessageRepository as bullet labels, built in code once when the
 * page is created.
 */
using Sandpiper.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Xaml;
namespace Sandpiper.Views
{
    public partial class WhiskerDocs : ContentPage
    {
        public WhiskerDocs()
        {
            InitializeComponent();
            
            foreach(string question in MessageRepository.WhiskerDocsCommonQuestions)
            {
                Label label = new Label();
                label.Text = "• " +  question;
                // The order is left, top, right, bottom, which gives each bullet a 20-unit left
                // indent.
                label.Margin = new Thickness(20, 5, 5, 2);
                label.FontSize = 12;
                commonQList.Children.Add(label);
            }
        }

    }
}
