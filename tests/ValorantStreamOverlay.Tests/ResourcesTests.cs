/*
 * xUnit checks on the Resources class: the embedded font loads as exactly one family, every bitmap
 * property yields a Bitmap, the ResourceManager is reused and returns null for an unknown name,
 * and a non-neutral culture still finds resources. Resources.Culture is shared static state, so
 * the culture test puts back the previous value in finally.
 */
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using ValorantStreamOverlay.Properties;
using Xunit;

namespace ValorantStreamOverlay.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void AntonRegularLoadsAsTheAntonFontFamily()
        {
            byte[] font = Resources.Anton_Regular;
            var fonts = new PrivateFontCollection();
            // The array stays pinned so the pointer remains valid during AddMemoryFont, and it is
            // freed in finally even if loading throws.
            GCHandle handle = GCHandle.Alloc(font, GCHandleType.Pinned);
            try
            {
                fonts.AddMemoryFont(handle.AddrOfPinnedObject(), font.Length);
            }
            finally
            {
                handle.Free();
            }
            Assert.Equal("Anton", fonts.Families.Single().Name);
        }

        [Fact]
        public void EveryBitmapPropertyGivesABitmap()
        {
            var properties = typeof(Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(p => p.PropertyType == typeof(Bitmap)).ToList();
            // This is a fixed expected count, so adding or removing a bitmap resource makes this
            // test fail until the number is updated.
            Assert.Equal(35, properties.Count);
            foreach (PropertyInfo property in properties)
            {
                Assert.True(property.GetValue(null) is Bitmap, property.Name + " gave no bitmap");
            }
        }

        [Fact]
        public void ResourceManagerIsCachedAndGivesNullForAnUnknownName()
        {
            Assert.Same(Resources.ResourceManager, Resources.ResourceManager);
            // An unknown key gives null from GetObject rather than throwing.
            Assert.Null(Resources.ResourceManager.GetObject("TX_CompetitiveTier_Large_25"));
        }

        [Fact]
        public void AnotherCultureFallsBackToTheNeutralResources()
        {
            CultureInfo before = Resources.Culture;
            try
            {
                Resources.Culture = new CultureInfo("fr-FR");
                Assert.NotNull(Resources.TX_CompetitiveTierMovement_Promoted);
            }
            finally
            {
                Resources.Culture = before;
            }
        }
    }
}
