/*
 * Builds in code the view tree for one store row. The row is a pressable DevExpress button whose
 * content is a two-column, two-row grid holding an icon, the bound store name, a line with the
 * bound city and formatted distance, and a dashed line along the bottom. Every binding is relative
 * to the row's binding context, so the same tree shows whichever store item it receives. Each call
 * to LoadDataTemplate returns a new, independent tree. A click calls SelectedLocationFromList on
 * root, with the bound item itself as the command parameter.
 */
using DevExpress.Maui.Core;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;

namespace ObdeVio.LorvitixViews;
public partial class LorvitixStoresPage : ContentPage
{
    private sealed partial class StoreRowTemplate
    {
        /// <summary>
        /// Creates the child views first and places each with Grid attached properties, then
        /// assembles them into the button's grid. Attached row and column values set before the
        /// grid exists still apply once the views are added as its children.
        /// </summary>
        internal object LoadDataTemplate()
        {
            var storeIcon = new global::Microsoft.Maui.Controls.Image
            {
                Aspect = global::Microsoft.Maui.Aspect.AspectFit,
                VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center,
                Source = new global::Microsoft.Maui.Controls.FontImageSource
                {
                    // The glyph is looked up in the Faregular400 font, so that font must be
                    // registered with the app under this exact name or the icon will not render.
                    Glyph = "\uF54E",
                    FontFamily = "Faregular400",
                    Color = Microsoft.Maui.Graphics.Colors.Gray,
                    Size = 16d
                }
            };
            // Column 0 is Auto width, so the icon's size decides that column's width. Row 0 puts
            // the icon beside the store name.
            Grid.SetColumn(storeIcon, 0);
            Grid.SetRow(storeIcon, 0);

            var cityLabel = new Label
            {
                FontSize = 12,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = Colors.Gray
            };
            cityLabel.SetBinding(Label.TextProperty, new Binding("City"));

            var distanceLabel = new Label
            {
                FontSize = 15,
                TextColor = Colors.Black,
                VerticalOptions = LayoutOptions.Center
            };
            // Formats the bound number to one decimal followed by the unit suffix. For example,
            // 3.456 is shown as 3.5 with the suffix.
            distanceLabel.SetBinding(Label.TextProperty, new Binding("StoreKillometersFromMyLoc", stringFormat: "{0:0.0} χλμ"));

            var detailsLayout = new global::Microsoft.Maui.Controls.StackLayout
            {
                Spacing = 3.0,
                Margin = new Microsoft.Maui.Thickness(0d),
                Orientation = global::Microsoft.Maui.Controls.StackOrientation.Horizontal,
                Children =
                {
                    new global::Microsoft.Maui.Controls.StackLayout
                    {
                        // StartAndExpand lets the city group take the spare width, which pushes
                        // the distance group to the right end of the line.
                        HorizontalOptions = LayoutOptions.StartAndExpand,
                        Orientation = global::Microsoft.Maui.Controls.StackOrientation.Horizontal,
                        Children =
                        {
                            cityLabel
                        }
                    },
                    new global::Microsoft.Maui.Controls.StackLayout
                    {
                        VerticalOptions = LayoutOptions.Center,
                        Orientation = global::Microsoft.Maui.Controls.StackOrientation.Horizontal,
                        Spacing = 0,
                        HorizontalOptions = LayoutOptions.End,
                        Children =
                        {
                            new global::Microsoft.Maui.Controls.Label
                            {
                                // The right margin of 10 keeps this icon apart from the distance
                                // number, because the enclosing stack has Spacing 0.
                                VerticalOptions = LayoutOptions.Center,
                                Margin = new Microsoft.Maui.Thickness(0, 0, 10, 0),
                                FontFamily = "Faregular400",
                                TextColor = Colors.Gray,
                                FontSize = 15,
                                Text = "\uF554"
                            },
                            distanceLabel
                        }
                    }
                }
            };
            // Row 1, column 1 puts the details under the store name and aligned with it, leaving
            // the icon column empty on this row.
            Grid.SetRow(detailsLayout, 1);
            Grid.SetColumn(detailsLayout, 1);

            var storeNameLabel = new global::Microsoft.Maui.Controls.Label
            {
                FontSize = 14,
                VerticalTextAlignment = TextAlignment.Center,
                LineBreakMode = LineBreakMode.TailTruncation,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                TextColor = Colors.Black
            };
            storeNameLabel.SetBinding(Label.TextProperty, new Binding("StoreDescr"));
            Grid.SetRow(storeNameLabel, 0);
            Grid.SetColumn(storeNameLabel, 1);

            var separatorLayout = new global::Microsoft.Maui.Controls.StackLayout
            {
                VerticalOptions = LayoutOptions.End,
                Children =
                {
                    new global::Microsoft.Maui.Controls.Shapes.Path
                    {
                        // The path runs from x 0 to 1000 on one horizontal line. Stretch.Fill
                        // scales it to whatever width the layout gives, so 1000 only sets the
                        // direction.
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        HeightRequest = 1,
                        Aspect = Stretch.Fill,
                        Stroke = new SolidColorBrush(Colors.Gray),
                        StrokeThickness = 1,
                        StrokeDashArray = new DoubleCollection { 4, 2 },
                        Data = (Geometry)new PathGeometryConverter().ConvertFromInvariantString("M 0,0 L 1000,00"),
                        BackgroundColor = Colors.Transparent,
                        VerticalOptions = LayoutOptions.End
                    }
                }
            };
            Grid.SetRow(separatorLayout, 1);
            // Spanning both columns lets the line also run under the icon column. VerticalOptions
            // End on the stack keeps it at the bottom of its cell.
            Grid.SetColumnSpan(separatorLayout, 2);
            Grid.SetRowSpan(separatorLayout, 2);

            var result = new global::DevExpress.Maui.Core.DXButton
            {
                // Scale and PressedScale of 1, with a zero animation duration, mean a press
                // changes only the background colour and has no size effect. The same colour
                // serves both the pressed and the disabled state.
                Scale = 1d,
                PressedScale = 1d,
                AnimationDuration = new global::System.TimeSpan(0L),
                BackgroundColor = Microsoft.Maui.Graphics.Colors.WhiteSmoke,
                DisabledBackgroundColor = new Microsoft.Maui.Graphics.Color(0.9254902f, 0.9254902f, 0.9254902f, 1f),
                PressedBackgroundColor = new global::Microsoft.Maui.Graphics.Color(0.9254902f, 0.9254902f, 0.9254902f, 1f),
                Content = new global::Microsoft.Maui.Controls.Grid
                {
                    HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.FillAndExpand,
                    VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.FillAndExpand,
                    Padding = new Microsoft.Maui.Thickness(10d, 2d, 10d, 2d),
                    ColumnDefinitions = new global::Microsoft.Maui.Controls.ColumnDefinitionCollection
                            {
                                new global::Microsoft.Maui.Controls.ColumnDefinition
                                {
                                    Width = global::Microsoft.Maui.GridLength.Auto
                                },
                                new global::Microsoft.Maui.Controls.ColumnDefinition
                                {
                                    // The star column takes all width left after the Auto icon
                                    // column and the column spacing of 10.
                                    Width = new global::Microsoft.Maui.GridLength(1.0, global::Microsoft.Maui.GridUnitType.Star)
                                }
                            },
                    RowDefinitions = new global::Microsoft.Maui.Controls.RowDefinitionCollection
                            {
                                new global::Microsoft.Maui.Controls.RowDefinition
                                {
                                    Height = global::Microsoft.Maui.GridLength.Auto
                                },
                                new global::Microsoft.Maui.Controls.RowDefinition
                                {
                                    Height = global::Microsoft.Maui.GridLength.Auto
                                }
                            },
                    ColumnSpacing = 10.0,
                    RowSpacing = 5.0,
                    Children =
                            {
                                storeIcon,
                                detailsLayout,
                                storeNameLabel,
                                separatorLayout
                            }
                }
            };
            // The handler is attached once for each row built, so every row's click reaches the
            // same SelectedLocationFromList on root.
            result.Clicked += root.SelectedLocationFromList;
            // Binding to "." makes CommandParameter the tapped store item itself rather than one
            // of its properties.
            result.SetBinding(DXButtonBase.CommandParameterProperty, new Binding("."));
            return result;
        }
    }
}
