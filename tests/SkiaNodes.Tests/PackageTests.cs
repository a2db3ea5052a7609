/*
 * Checks how the package is wired. First the initializer's dependency list. Then configuring a
 * host and updating the application node, and the default layer from the adaptive lookup. Last,
 * the marker CreateDefault checks while an application is being built.
 */
using _VL_Addons_Skia_;
using _VL_Addons_Skia_.__auto;
using _VL_Addons_Skia_.Graphics.Skia.Layers;
using VL.Core;
using VL.Core.CompilerServices;
using Xunit;

namespace SkiaNodes.Tests
{
    public class PackageTests
    {
        [Fact]
        public void HostLoadsThePackage()
        {
            var collector = new DependencyCollector();
            GLXh8XFyKsQOWYYQSudpilInitializer.Default.CollectDependencies(collector);
            // Assert.Equal compares element by element, so the two assembly initializers must come
            // first and the package tuple last.
            Assert.Equal(new object[]
            {
                AssemblyInitializer<_VL_CoreLib_.LMFQrbYrtQvO4pn4vSywS3Initializer>.Default,
                AssemblyInitializer<_VL_Skia_.M1XXME8bUtmNxzMxVHhNawInitializer>.Default,
                ("", "VL.Addons.Skia"),
            }, collector.Collected);

            using var host = new Host();
            GLXh8XFyKsQOWYYQSudpilInitializer.Default.Configure(host.AppHost);
            var app = VL_Addons_SkiaApplication_QWzC9HeAhCJOufesXd4QXD.Create(host.Root);
            Assert.Same(app, app.Update());

            __AdaptiveNodeLookup__GLXh8XFyKsQOWYYQSudpil.CreateDefault(out var layer);
            Assert.IsType<RoundRectangle_Bounds_Radii_C>(layer);
        }

        [Fact]
        public void CreateDefaultReportsReentryAndClearsItsMarker()
        {
            using var host = new Host();
            // CreateDefault builds a fresh instance and leaves the static marker null afterwards.
            var building = VL_Addons_SkiaApplication_QWzC9HeAhCJOufesXd4QXD.CreateDefault();
            Assert.Null(VL_Addons_SkiaApplication_QWzC9HeAhCJOufesXd4QXD.__instanceBeingConstructed__);

            // Setting the marker by hand stands for a call during construction, where
            // CreateDefault must hand back that same instance.
            VL_Addons_SkiaApplication_QWzC9HeAhCJOufesXd4QXD.__instanceBeingConstructed__ = building;
            try
            {
                Assert.Same(building, VL_Addons_SkiaApplication_QWzC9HeAhCJOufesXd4QXD.CreateDefault());
            }
            finally
            {
                // Clears the static marker so it cannot reach other tests on the host.
                VL_Addons_SkiaApplication_QWzC9HeAhCJOufesXd4QXD.__instanceBeingConstructed__ = null;
            }
        }
    }
}
