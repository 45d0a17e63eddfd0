using Android.App;
using Android.Views;
using IXRIVAN.ViewAux;
using Xunit;

namespace ViewAux.Tests
{
    public class ViewModeImageViewTests
    {
        static ViewModeImageView Inflate()
        {
            var root = LayoutInflater.From(new Activity()).Inflate(Resource.Layout.view_mode_test, null);
            return root.FindViewById<ViewModeImageView>(Resource.Id.viewMode);
        }

        [Fact]
        public void ChangeMode_SwitchesModeAndIcon()
        {
            var view = Inflate();
            Assert.Equal(ViewMode.GridLarge, view.Mode);
            Assert.Equal("ic_grid_large_white_48dp", ResourceTable.NameOf(view.ImageResource));

            view.ChangeMode(ViewMode.List);

            Assert.Equal(ViewMode.List, view.Mode);
            Assert.Equal("ic_list_white_48dp", ResourceTable.NameOf(view.ImageResource));
        }

        [Fact]
        public void ChangeMode_UnknownModeKeepsModeAndIcon()
        {
            var view = Inflate();
            view.ChangeMode(ViewMode.GridSmall);

            view.ChangeMode((ViewMode)7);

            Assert.Equal(ViewMode.GridSmall, view.Mode);
            Assert.Equal("ic_grid_small_white_48dp", ResourceTable.NameOf(view.ImageResource));
        }
    }
}
