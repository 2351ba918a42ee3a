/*
 * Provides a sleep that waits at least the requested number of milliseconds, plus two-way lookups
 * between a fixed 21-entry color palette and palette indices. ThreadSleep keeps sleeping until a
 * stopwatch confirms that the whole interval has passed. GetColorCode maps indices 1 to 20 to
 * palette entries and anything else to black, while GetColorIndex searches those same indices by
 * RGB and returns 0 when nothing matches.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

namespace Zeal
{
    public class CTools
    {
        /// <summary>
        /// Main
        /// </summary>
        public FormMain Main { get; set; }
        /// <summary>
        /// カラーコードパレット
        /// </summary>
        public static Color[] ColorCode = new Color[]
            {
                // １：White(白)                  ２：Black(黒)                  ３：Maroon(栗)                 ４：Green(みどり)                  ５：Olive(黄褐色)
                Color.White                       , Color.Black                    , Color.Maroon                   , Color.Green                      , Color.Olive                     ,
                // ６：Navy(紺)                   ７：Purple(紫)                 ８：Teal(青緑)                 ９：Gray(グレー)                  １０：Silver(銀)
                Color.Navy                        , Color.Purple                   , Color.Teal                     , Color.Gray                       , Color.Silver                    ,
                // １１：Red(赤)                  １２：Lime(ライム)              １３：Yello(黄)                １４：Blue(青)                     １５：Fusshia(フクシア)
                Color.Red                         , Color.Lime                     , Color.Yellow                   , Color.Blue                       , Color.Fuchsia                   ,
                // １６：Aqua(アクア)             １７：White(白)                １８：Money Green              １９：Sky Blue(空色)               ２０：Cream(クリーム)
                Color.Aqua                        , Color.White, Color.FromArgb(255 , Color.FromArgb(192 , 220 , 192)), Color.SkyBlue, Color.FromArgb(255 , Color.FromArgb(255 , 251 , 240)),
                // ２１：Medium Gray(中間グレー)
                Color.FromArgb(255 , Color.FromArgb(160 , 160 , 164)),
            };

        public CTools(FormMain main)
        {
            Main = main;
        }
        /// <summary>
        /// スリープ
        /// </summary>
        /// <param name="msec">スリープ時間</param>
        public void ThreadSleep(int msec)
        {
            // Zero or negative msec returns at once without sleeping.
            if (0 < msec)
            {
                Stopwatch sw = Stopwatch.StartNew();
                System.Threading.Thread.Sleep(msec);
                try
                {
                    // Thread.Sleep can return before the stopwatch shows msec elapsed, so the loop
                    // sleeps for the measured shortfall; for example, msec 100 with 98 measured
                    // sleeps 2 more. The positive check keeps a negative value, which Thread.Sleep
                    // rejects, from being passed.
                    while (sw.ElapsedMilliseconds < msec)
                    {
                        // 負数の場合はSleep()が機能しなくなるバグ対策
                        int elapsedTime = (int)(msec - sw.ElapsedMilliseconds);
                        if (0 < elapsedTime)
                        {
                            System.Threading.Thread.Sleep(elapsedTime);
                        }
                    }
                }
                catch
                {
                }
            }
            return;
        }
        /// <summary>
        /// 指定した色コードに一致するColorIndexを返却
        /// </summary>
        /// <param name="color">カラーコード</param>
        /// <returns>ColorIndex</returns>
        public int GetColorIndex(Color color)
        {
            // Index 0 is skipped, so slot 0 is never returned as a match: white resolves to index
            // 16 and black to index 1.
            for (int colorIndex = 1; colorIndex < ColorCode.Length; colorIndex++)
            {
                Color baseCOlorCode = GetColorCode(colorIndex);
                // Only R, G and B are compared, so alpha is ignored.
                if (color.R == baseCOlorCode.R && color.G == baseCOlorCode.G && color.B == baseCOlorCode.B)
                {
                    return colorIndex;
                }
            }
            // 無いなら黒
            return 0;
        }
        /// <summary>
        /// 指定したColorIndexからカラーコードを返却
        /// </summary>
        /// <param name="index">ColorIndex</param>
        /// <returns>Microsoftカラーコード</returns>
        public Color GetColorCode(int index)
        {
            // Index 0 lies outside the accepted range and returns black rather than the palette's
            // slot 0 entry.
            if (1 <= index && index < ColorCode.Length)
            {
                return ColorCode[index];
            }
            else
            {
                return System.Drawing.Color.Black;
            }
        }
    }
}
