/*
 * Event handlers for the settings form. 应用设置_main copies each numeric control's value, divided by
 * 10, and each checkbox or radio choice into section/key pairs through inifile.SetValue; both the
 * apply button and the save button run it. The palette handlers work on two files in the
 * application folder, enbpalette.bmp and its backup enbpalette.bck. They either overwrite the
 * palette with an image from bigImageList or move and copy between the two files. Saved settings
 * are .ba files under enbRoms: loading one copies it over enbseries.ini and then re-reads the
 * controls through the Get_ methods, while 存档Id, set by a single click in 存档listView, names the
 * file to delete.
 */
using System;
using System.Windows.Forms;
using System.IO;



namespace DorsaRo
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Writes the current state of every settings control through inifile.SetValue, one call
        /// per key, with no return value. Numeric controls are scaled down by 10 and turned into
        /// text. Checkboxes become the strings "true" or "false". Radio groups become fixed quality
        /// numbers. Some keys are written only when their control is enabled or checked, so what
        /// this method leaves out keeps whatever value inifile already held.
        /// </summary>
        private void 应用设置_main()
        {

            // Each numeric control stores ten times the value that is written, so 15 becomes
            // "1.5", 7 becomes "0.7" and 10 becomes "1". Double.ToString() uses the current
            // culture's number format, and every block below follows this same pattern.
            string 白天ENB亮度Data = (Convert.ToDouble(白天ENB亮度.Value) / 10).ToString();
            inifile.SetValue("ENVIRONMENT", "AmbientLightingIntensityDay", 白天ENB亮度Data);

            string 白天环境光源Data = (Convert.ToDouble(白天环境光源.Value) / 10).ToString();
            inifile.SetValue("ENVIRONMENT", "PointLightingIntensityDay", 白天环境光源Data);

            string 白天光源色调Data = (Convert.ToDouble(白天光源色调.Value) / 10).ToString();
            inifile.SetValue("LIGHTSPRITE", "CurveDay", 白天光源色调Data);

            string 白天物体光泽度Data = (Convert.ToDouble(白天物体光泽度.Value) / 10).ToString();
            inifile.SetValue("ENVIRONMENT", "SpecularAmountMultiplierDay", 白天物体光泽度Data);

            string 白天环境阴影强度Data = (Convert.ToDouble(白天环境阴影强度.Value) / 10).ToString();
            inifile.SetValue("ENVIRONMENT", "AmbientLightingCurveDay", 白天环境阴影强度Data);

            string 白天物体曝光度Data = (Convert.ToDouble(白天物体曝光度.Value) / 10).ToString();
            inifile.SetValue("ENVIRONMENT", "DirectLightingIntensityDay", 白天物体曝光度Data);

            string 白天Bloom强度Data = (Convert.ToDouble(白天Bloom强度.Value) / 10).ToString();
            inifile.SetValue("BLOOM", "AmountDay", 白天Bloom强度Data);

            string 白天云层强度Data = (Convert.ToDouble(白天云层强度.Value) / 10).ToString();
            inifile.SetValue("SKY", "CloudsIntensityDay", 白天云层强度Data);

            string 白天雾亮度Data = (Convert.ToDouble(白天雾亮度.Value) / 10).ToString();
            inifile.SetValue("ENVIRONMENT", " FogColorMultiplierDay", 白天雾亮度Data);

            string 夜晚光源色调Data = (Convert.ToDouble(夜晚光源色调.Value) / 10).ToString();
            inifile.SetValue("LIGHTSPRITE", "CurveNight", 夜晚光源色调Data);

            string 夜晚ENB亮度Data = (Convert.ToDouble(夜晚ENB亮度.Value) / 10).ToString();
            inifile.SetValue("ENVIRONMENT", "AmbientLightingIntensityNight", 夜晚ENB亮度Data);

            string 夜晚环境光源Data = (Convert.ToDouble(夜晚环境光源.Value) / 10).ToString();
            inifile.SetValue("ENVIRONMENT", "PointLightingIntensityNight", 夜晚环境光源Data);

            string 夜晚物体光泽度Data = (Convert.ToDouble(夜晚物体光泽度.Value) / 10).ToString();
            inifile.SetValue("ENVIRONMENT", "SpecularAmountMultiplierNight", 夜晚物体光泽度Data);

            string 夜晚环境阴影强度Data = (Convert.ToDouble(夜晚环境阴影强度.Value) / 10).ToString();
            inifile.SetValue("ENVIRONMENT", "AmbientLightingCurveNight", 夜晚环境阴影强度Data);

            string 夜晚物体曝光度Data = (Convert.ToDouble(夜晚物体曝光度.Value) / 10).ToString();
            inifile.SetValue("ENVIRONMENT", "DirectLightingIntensityNight", 夜晚物体曝光度Data);

            string 夜晚Bloom强度Data = (Convert.ToDouble(夜晚Bloom强度.Value) / 10).ToString();
            inifile.SetValue("BLOOM", "AmountNight", 夜晚Bloom强度Data);

            string 夜晚云层强度Data = (Convert.ToDouble(夜晚云层强度.Value) / 10).ToString();
            inifile.SetValue("SKY", "CloudsIntensityNight", 夜晚云层强度Data);

            string 夜晚雾亮度Data = (Convert.ToDouble(夜晚雾亮度.Value) / 10).ToString();
            inifile.SetValue("ENVIRONMENT", "FogColorMultiplierNight", 夜晚雾亮度Data);

            string SSAO遮蔽采样范围Data = (Convert.ToDouble(SSAO遮蔽采样范围.Value) / 10).ToString();
            inifile.SetValue("SSAO_SSIL", "SamplingRange", SSAO遮蔽采样范围Data);

            string SSAO扩展阴影范围Data = (Convert.ToDouble(SSAO扩展阴影范围.Value) / 10).ToString();
            inifile.SetValue("SSAO_SSIL", "SizeScale", SSAO扩展阴影范围Data);

            string 夜晚窗户色调Data = (Convert.ToDouble(夜晚窗户色调.Value) / 10).ToString();
            inifile.SetValue("WINDOWLIGHT", "Curve", 夜晚窗户色调Data);

            string 夜晚星空色调Data = (Convert.ToDouble(夜晚星空色调.Value) / 10).ToString();
            inifile.SetValue("SKY", "StarsCurve", 夜晚星空色调Data);

            string 夜晚极光色调Data = (Convert.ToDouble(夜晚极光色调.Value) / 10).ToString();
            inifile.SetValue("SKY", "AuroraBorealisCurve", 夜晚极光色调Data);

            string 白天天地交接处亮度Data = (Convert.ToDouble(白天天地交接处亮度.Value) / 10).ToString();
            inifile.SetValue("SKY", "GradientHorizonIntensityDay", 白天天地交接处亮度Data);

            string 夜晚天地交接处亮度Data = (Convert.ToDouble(夜晚天地交接处亮度.Value) / 10).ToString();
            inifile.SetValue("SKY", "GradientHorizonIntensityNight", 夜晚天地交接处亮度Data);

            string 白天阳光色调Data = (Convert.ToDouble(白天阳光色调.Value) / 10).ToString();
            inifile.SetValue("SKY", "SunCoronaCurve", 白天阳光色调Data);

            string 夜晚月光色调Data = (Convert.ToDouble(夜晚月光色调.Value) / 10).ToString();
            inifile.SetValue("SKY", "MoonCurve", 夜晚月光色调Data);

            string 白天环境光源色调Data = (Convert.ToDouble(白天环境光源色调.Value) / 10).ToString();
            inifile.SetValue("ENVIRONMENT", "PointLightingCurveDay", 白天环境光源色调Data);

            string 夜晚环境光源色调Data = (Convert.ToDouble(夜晚环境光源色调.Value) / 10).ToString();
            inifile.SetValue("ENVIRONMENT", "PointLightingCurveNight", 夜晚环境光源色调Data);

            string 白天辉光反射强度Data = (Convert.ToDouble(白天辉光反射强度.Value) / 10).ToString();
            inifile.SetValue("CAMERAFX", "LenzReflectionIntensityDay", 白天辉光反射强度Data);

            string 夜晚辉光反射强度Data = (Convert.ToDouble(夜晚辉光反射强度.Value) / 10).ToString();
            inifile.SetValue("CAMERAFX", "LenzReflectionIntensityNight", 夜晚辉光反射强度Data);

            string 白天全局光照色调Data = (Convert.ToDouble(白天全局光照色调.Value) / 10).ToString();
            inifile.SetValue("ENVIRONMENT", "DirectLightingCurveDay", 白天全局光照色调Data);

            string 夜晚全局光照色调Data = (Convert.ToDouble(夜晚全局光照色调.Value) / 10).ToString();
            inifile.SetValue("ENVIRONMENT", "DirectLightingCurveNight", 夜晚全局光照色调Data);

            string 白天火光强度Data = (Convert.ToDouble(白天火光强度.Value) / 10).ToString();
            inifile.SetValue("FIRE", "IntensityDay", 白天火光强度Data);

            string 白天火光对比度Data = (Convert.ToDouble(白天火光对比度.Value) / 10).ToString();
            inifile.SetValue("FIRE", "CurveDay", 白天火光对比度Data);

            string 白天光源高光度Data = (Convert.ToDouble(白天光源高光度.Value) / 10).ToString();
            inifile.SetValue("ENVIRONMENT", "SpecularFromLightDay", 白天光源高光度Data);

            string 白天物体通透效果Data = (Convert.ToDouble(白天物体通透效果.Value) / 10).ToString();
            inifile.SetValue("OBJECT", "SubSurfaceScatteringMultiplierDay", 白天物体通透效果Data);

            string 白天皮肤通透效果Data = (Convert.ToDouble(白天皮肤通透效果.Value) / 10).ToString();
            inifile.SetValue("OBJECT", "SubSurfaceScatteringPowerDay", 白天皮肤通透效果Data);

            string 白天山涧雾强度Data = (Convert.ToDouble(白天山涧雾强度.Value) / 10).ToString();
            inifile.SetValue("VOLUMETRICFOG", "IntensityDay", 白天山涧雾强度Data);

            string 白天星形光辉Data = (Convert.ToDouble(白天星形光辉.Value) / 10).ToString();
            inifile.SetValue("LIGHTSPRITE", "IntensityDay", 白天星形光辉Data);

            string 夜晚火光强度Data = (Convert.ToDouble(夜晚火光强度.Value) / 10).ToString();
            inifile.SetValue("FIRE", "IntensityNight", 夜晚火光强度Data);

            string 夜晚火光对比度Data = (Convert.ToDouble(夜晚火光对比度.Value) / 10).ToString();
            inifile.SetValue("FIRE", "CurveNight", 夜晚火光对比度Data);

            string 夜晚光源高光度Data = (Convert.ToDouble(夜晚光源高光度.Value) / 10).ToString();
            inifile.SetValue("ENVIRONMENT", "SpecularFromLightNight", 夜晚光源高光度Data);

            string 夜晚物体通透效果Data = (Convert.ToDouble(夜晚物体通透效果.Value) / 10).ToString();
            inifile.SetValue("OBJECT", "SubSurfaceScatteringMultiplierNight", 夜晚物体通透效果Data);

            string 夜晚皮肤通透效果Data = (Convert.ToDouble(夜晚皮肤通透效果.Value) / 10).ToString();
            inifile.SetValue("OBJECT", "SubSurfaceScatteringPowerNight", 夜晚皮肤通透效果Data);

            string 夜晚山涧雾强度Data = (Convert.ToDouble(夜晚山涧雾强度.Value) / 10).ToString();
            inifile.SetValue("VOLUMETRICFOG", "IntensityNight", 夜晚山涧雾强度Data);

            string 夜晚星形光辉Data = (Convert.ToDouble(夜晚星形光辉.Value) / 10).ToString();
            inifile.SetValue("LIGHTSPRITE", "IntensityNight", 夜晚星形光辉Data);

            string 窗户亮度Data = (Convert.ToDouble(窗户亮度.Value) / 10).ToString();
            inifile.SetValue("WINDOWLIGHT", "Intensity", 窗户亮度Data);

            string 天空亮度Data = (Convert.ToDouble(天空亮度.Value) / 10).ToString();
            inifile.SetValue("SKY", "GradientIntensity", 天空亮度Data);

            string 星光亮度Data = (Convert.ToDouble(星光亮度.Value) / 10).ToString();
            inifile.SetValue("SKY", "StarsIntensity", 星光亮度Data);

            string 极光亮度Data = (Convert.ToDouble(极光亮度.Value) / 10).ToString();
            inifile.SetValue("SKY", "AuroraBorealisIntensity", 极光亮度Data);

            string 阳光强度Data = (Convert.ToDouble(阳光强度.Value) / 10).ToString();
            inifile.SetValue("SKY", "SunIntensity", 阳光强度Data);

            string 月光强度Data = (Convert.ToDouble(月光强度.Value) / 10).ToString();
            inifile.SetValue("SKY", "MoonIntensity", 月光强度Data);

            string 太阳光晕Data = (Convert.ToDouble(太阳光晕.Value) / 10).ToString();
            inifile.SetValue("SKY", "SunCoronaIntensity", 太阳光晕Data);

            string 白天云层次Data = (Convert.ToDouble(白天云层次.Value) / 10).ToString();
            inifile.SetValue("SKY", "CloudsCurveDay", 白天云层次Data);

            string 夜晚云层次Data = (Convert.ToDouble(夜晚云层次.Value) / 10).ToString();
            inifile.SetValue("SKY", "CloudsCurveNight", 夜晚云层次Data);

            // The checkbox state is written as the literal text "true" or "false", not as a
            // number, and the same holds for the other switches below.
            if (SSAO开关.Checked)
            {
                inifile.SetValue("EFFECT", "EnableAmbientOcclusion", "true");
            }
            else
            {
                inifile.SetValue("EFFECT", "EnableAmbientOcclusion", "false");
            }

            if (Bloom开关.Checked)
            {
                inifile.SetValue("EFFECT", "EnableBloom", "true");

            }
            else
            {
                inifile.SetValue("EFFECT", "EnableBloom", "false");
            }

            if (DOF开关.Checked)
            {
                inifile.SetValue("EFFECT", "EnableDepthOfField", "true");

            }
            else
            {
                inifile.SetValue("EFFECT", "EnableDepthOfField", "false");
            }

            // The chain tests ssao3 first, so if several of these were checked, the first match
            // wins. If none is checked, the three SSAO_SSIL quality keys are not written at all.
            // Note the direction: ssao3 writes the lowest numbers (0, 0) and is the only choice
            // that turns UseIndirectLighting on, while ssao0 writes 2, 2.
            if (ssao3.Checked)
            {
                inifile.SetValue("SSAO_SSIL", "FilterQuality", "0");
                inifile.SetValue("SSAO_SSIL", "SamplingQuality", "0");
                inifile.SetValue("SSAO_SSIL", "UseIndirectLighting", "true");
            }
            else if (ssao2.Checked)
            {
                inifile.SetValue("SSAO_SSIL", "FilterQuality", "0");
                inifile.SetValue("SSAO_SSIL", "SamplingQuality", "1");
                inifile.SetValue("SSAO_SSIL", "UseIndirectLighting", "false");
            }
            else if (ssao1.Checked)
            {
                inifile.SetValue("SSAO_SSIL", "FilterQuality", "1");
                inifile.SetValue("SSAO_SSIL", "SamplingQuality", "2");
                inifile.SetValue("SSAO_SSIL", "UseIndirectLighting", "false");
            }

            else if (ssao0.Checked)
            {
                inifile.SetValue("SSAO_SSIL", "FilterQuality", "2");
                inifile.SetValue("SSAO_SSIL", "SamplingQuality", "2");
                inifile.SetValue("SSAO_SSIL", "UseIndirectLighting", "false");
            }

            // Bloom3 maps to Quality 0 and Bloom1 to Quality 2, the same reversed numbering as the
            // SSAO group. With no Bloom radio checked, the key stays as it was.
            if (Bloom3.Checked)
            {
                inifile.SetValue("BLOOM", "Quality", "0");
            }
            else if (Bloom2.Checked)
            {
                inifile.SetValue("BLOOM", "Quality", "1");
            }
            else if (Bloom1.Checked)
            {
                inifile.SetValue("BLOOM", "Quality", "2");
            }

            if (阴影修正选项.Checked)
            {
                inifile.SetValue("SHADOW", "ShadowObjectsFix", "true");
            }
            else
            {
                inifile.SetValue("SHADOW", "ShadowObjectsFix", "false");
            }

            if (色彩矫正选项.Checked)
            {
                inifile.SetValue("COLORCORRECTION", "UsePaletteTexture", "true");
            }
            else
            {
                inifile.SetValue("COLORCORRECTION", "UsePaletteTexture", "false");
            }

            // The whole block is skipped when the switch is disabled, so EnableSunRays and
            // SunRaysMultiplier keep their previous values.
            if (SunRays开关.Enabled)
            {
                if (SunRays开关.Checked)
                {
                    inifile.SetValue("EFFECT", "EnableSunRays", "true");
                    // The multiplier is only written when sun rays are on. Turning them off
                    // changes only EnableSunRays and leaves the old multiplier in place.
                    string 上帝光强度Data = (Convert.ToDouble(上帝光强度.Value) / 10).ToString();
                    inifile.SetValue("RAYS", "SunRaysMultiplier", 上帝光强度Data);
                }
                else inifile.SetValue("EFFECT", "EnableSunRays", "false");
            }

            if (SkyLight开关.Enabled)
            {
                if (SkyLight开关.Checked)
                {
                    inifile.SetValue("EFFECT", "EnableSkyLighting", "true");
                    // SkyLight1 writes FilterQuality 2 and SkyLight3 writes 0, the reverse of
                    // their numbering. If no SkyLight radio is checked, FilterQuality is left
                    // unchanged, but AmbientMinLevel below is still written.
                    if (SkyLight1.Checked) inifile.SetValue("SKYLIGHTING", "FilterQuality", "2");
                    else if (SkyLight2.Checked) inifile.SetValue("SKYLIGHTING", "FilterQuality", "1");
                    else if (SkyLight3.Checked) inifile.SetValue("SKYLIGHTING", "FilterQuality", "0");

                    string 真实光影强度Data = (Convert.ToDouble(真实光影强度.Value) / 10).ToString();
                    inifile.SetValue("SKYLIGHTING", "AmbientMinLevel", 真实光影强度Data);
                }
                else inifile.SetValue("EFFECT", "EnableSkyLighting", "false");
            }

            // As with the sun rays switch, a disabled control means EnableDetailedShadow is not
            // touched at all.
            if (细致阴影渲染选项.Enabled)
            {
                if (细致阴影渲染选项.Checked)
                {
                    inifile.SetValue("EFFECT", "EnableDetailedShadow", "true");

                }
                else inifile.SetValue("EFFECT", "EnableDetailedShadow", "false");
            }

            // ShadowQualityFix is only updated while its option is enabled. A disabled option
            // keeps the value already stored.
            if (阴影质量修复选项.Enabled)
            {
                if (阴影质量修复选项.Checked)
                {
                    inifile.SetValue("SHADOW", "ShadowQualityFix", "true");

                }
                else inifile.SetValue("SHADOW", "ShadowQualityFix", "false");
            }

            // These SSAO fade, amount and depth-of-field values are written last and
            // unconditionally, whatever state the switches above are in.
            string 白天SSAO范围Data = (Convert.ToDouble(白天SSAO范围.Value) / 10).ToString();
            inifile.SetValue("SSAO_SSIL", "FadeFogRangeDay", 白天SSAO范围Data);

            string 夜晚SSAO范围Data = (Convert.ToDouble(夜晚SSAO范围.Value) / 10).ToString();
            inifile.SetValue("SSAO_SSIL", "FadeFogRangeNight", 夜晚SSAO范围Data);

            string SSAO阴影强度Data = (Convert.ToDouble(SSAO阴影强度.Value) / 10).ToString();
            inifile.SetValue("SSAO_SSIL", "AOAmount", SSAO阴影强度Data);

            string SSAO亮度叠加度Data = (Convert.ToDouble(SSAO亮度叠加度.Value) / 10).ToString();
            inifile.SetValue("SSAO_SSIL", "ILAmount", SSAO亮度叠加度Data);

            string DOF渐变时间Data = (Convert.ToDouble(DOF渐变时间.Value) / 10).ToString();
            inifile.SetValue("DEPTHOFFIELD", "FadeTime", DOF渐变时间Data);
        }

        /// <summary>
        /// Writes every control's value through 应用设置_main, then shows a confirmation message box.
        /// </summary>
        private void 应用设置按钮_Click(object sender, EventArgs e)
        {
            应用设置_main();
            MessageBox.Show("已成功应用设置!");
        }

        /// <summary>
        /// Opens a web address with Process.Start, which hands the string to the shell's default
        /// handler. 版本检查按钮_Click opens the same address.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://bbs.3dmgame.com/thread-3207332-1-2.html");
        }

        /// <summary>
        /// Closing the form ends the form's lifetime, and the Dispose override at the end of this
        /// class then releases its designer components.
        /// </summary>
        private void 关闭按钮_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens a fixed web address through the shell. pictureBox1_Click_1 opens the same one.
        /// </summary>
        private void 访问作者ENB按钮_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://bbs.3dmgame.com/thread-3181474-1-1.html");
        }

        /// <summary>
        /// Opens a fixed forum address through the shell's default handler.
        /// </summary>
        private void 访问论坛按钮_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(" http://bbs.3dmgame.com/forum-905-1.html");
        }

        /// <summary>
        /// Opens the same address as pictureBox1_Click.
        /// </summary>
        private void 版本检查按钮_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://bbs.3dmgame.com/thread-3207332-1-2.html");
        }

        /// <summary>
        /// Replaces enbpalette.bmp with the image behind the double-clicked list item. This happens
        /// only when a palette file already exists and the user answers Yes. If no backup exists
        /// yet, the user is first offered a backup. That backup moves the palette away rather than
        /// copying it, and the file is then rebuilt from the image list.
        /// </summary>
        private void 色板listView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Both paths are built from the application's base directory, so they do not depend on
            // the process's current working directory.
            string 色板Path = AppDomain.CurrentDomain.BaseDirectory + "enbpalette.bmp";
            string 备份Path = AppDomain.CurrentDomain.BaseDirectory + "enbpalette.bck";
            if (File.Exists(色板Path))
            {
                // A missing .bck file is the signal to offer the first backup. Once a backup
                // exists, later replacements overwrite the palette without offering another one.
                if (!File.Exists(备份Path))
                {
                    第一次备份色板();
                }
                DialogResult dr = MessageBox.Show("是否替换当前色板？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.Yes)
                {
                    // The old palette is deleted before saving. If the first backup moved it away,
                    // the file is already gone at this point, and File.Delete does not throw for a
                    // missing file.
                    File.Delete(色板Path);
                    // The item's ImageIndex, not its position in the list, selects the image in
                    // bigImageList, so the two must stay in step. A double-click normally selects
                    // the item first, which gives SelectedItems an entry at index 0.
                    int i = 色板listView.SelectedItems[0].ImageIndex;
                    // The image taken from the list is disposed after it has been written out as a
                    // BMP file.
                    using (System.Drawing.Image 色板 = bigImageList.Images[i])
                    {
                        色板.Save(色板Path, System.Drawing.Imaging.ImageFormat.Bmp);
                    }
                    MessageBox.Show("色板替换成功！");
                }
                else return;
            }
            else return;
        }
        /// <summary>
        /// After a Yes answer, copies enbpalette.bck over enbpalette.bmp. The backup stays in
        /// place, so it can be restored again later.
        /// </summary>
        private void 恢复备份_Click(object sender, EventArgs e)
        {

            DialogResult dr = MessageBox.Show("是否恢复当前色板？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.Yes)
            {
                string 色板Path = AppDomain.CurrentDomain.BaseDirectory + "enbpalette.bmp";
                string 备份Path = AppDomain.CurrentDomain.BaseDirectory + "enbpalette.bck";
                if (File.Exists(备份Path))
                {
                    // FileInfo.CopyTo without an overwrite flag throws if the target exists, so
                    // any current palette is deleted first.
                    if (File.Exists(色板Path))
                    {
                        File.Delete(色板Path);
                    }
                    FileInfo 备份File = new FileInfo(备份Path);
                    备份File.CopyTo(色板Path);
                    MessageBox.Show("已恢复成功！");
                }
                else
                {
                    MessageBox.Show("您当前并无备份！");
                }
            }
            else return;

        }
        /// <summary>
        /// After a Yes answer, moves the current palette into enbpalette.bck, replacing any older
        /// backup. Because it is a move, enbpalette.bmp no longer exists afterwards until one is
        /// restored or chosen from the palette list.
        /// </summary>
        private void 备份色板_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("是否备份当前色板？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.Yes)
            {
                string 色板Path = AppDomain.CurrentDomain.BaseDirectory + "enbpalette.bmp";
                string 备份Path = AppDomain.CurrentDomain.BaseDirectory + "enbpalette.bck";
                if (File.Exists(色板Path))
                {
                    // FileInfo.MoveTo throws if the destination already exists, so the old backup
                    // is deleted before the move.
                    if (File.Exists(备份Path))
                    {
                        File.Delete(备份Path);
                    }
                    FileInfo 色板File = new FileInfo(色板Path);
                    色板File.MoveTo(备份Path);
                    MessageBox.Show("已备份成功！");
                }
                else
                {
                    MessageBox.Show("您目前并无色板！");
                }
            }
            else return;
        }
        /// <summary>
        /// Called only from 色板listView_MouseDoubleClick, and only when the palette exists and no
        /// backup does. That is why the move needs no existence checks. Answering No leaves the
        /// palette in place with no backup.
        /// </summary>
        private void 第一次备份色板()
        {
            DialogResult dr = MessageBox.Show("您目前没有备份，是否备份当前色板？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.Yes)
            {
                string 色板Path = AppDomain.CurrentDomain.BaseDirectory + "enbpalette.bmp";
                string 备份Path = AppDomain.CurrentDomain.BaseDirectory + "enbpalette.bck";
                FileInfo 色板File = new FileInfo(色板Path);
                色板File.MoveTo(备份Path);
                MessageBox.Show("已备份成功！");
            }
            else return;
        }

        /// <summary>
        /// After a Yes answer, loads the double-clicked saved setting. The .ba file is copied over
        /// enbseries.ini, and then every Get_ reader runs so the controls show the newly loaded
        /// values.
        /// </summary>
        private void 存档listView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DialogResult dr = MessageBox.Show("是否读取该设置？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.Yes)
            {
                // The item's display text is used as the file name. An item named "night" maps to
                // enbRoms\night.ba.
                string ba文件名 = 存档listView.SelectedItems[0].Text;
                string ini路径 = AppDomain.CurrentDomain.BaseDirectory + "enbseries.ini";
                string ba路径 = AppDomain.CurrentDomain.BaseDirectory + "enbRoms\\" + ba文件名 + ".ba";
                // Overwrite is true, so the current enbseries.ini is replaced without a prompt. A
                // missing .ba file makes File.Copy throw before any control is refreshed.
                File.Copy(ba路径, ini路径, true);
                MessageBox.Show("读取配置文件成功！");
                // The readers run only after the copy, so they read the new file. Seven separate
                // calls cover the control groups; skipping one would leave that group showing the
                // old values.
                Get_环境设置_Value();
                Get_天空设置_Value();
                Get_光照设置_Value();
                Get_细节设置_Value();
                Get_高级设置_Value();
                Get_补填高级设置_Value();
                Get_SSAO细节_Value();
            }
        }



        /// <summary>
        /// Saves the current settings under a name chosen in a dialog, then rebuilds the
        /// saved-settings list.
        /// </summary>
        private void 保存设置按钮_Click(object sender, EventArgs e)
        {
            // The controls are written first, so whatever the save dialog does works from the
            // values currently shown on screen.
            应用设置_main();
            // ShowDialog is modal, so the list refresh below runs only after that dialog has
            // closed.
            showFileName sForm = new showFileName();

            sForm.ShowDialog();
            // Clear empties the list so that Get_读取存档_Value fills it from scratch rather than
            // adding duplicates.
            存档listView.Clear();
            Get_读取存档_Value();

        }

        /// <summary>
        /// After a Yes answer, deletes the .ba file named by 存档Id from enbRoms and refreshes the
        /// list. Nothing happens until a list item has been single-clicked and 存档Id has been set.
        /// </summary>
        private void 删除存档按钮_Click(object sender, EventArgs e)
        {
            // Both a null 存档Id (never set) and an empty one are treated as no selection.
            if (存档Id != null && 存档Id != "")
            {
                DialogResult dr = MessageBox.Show("是否删除该设置？", "删除提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.Yes)
                {
                    // The path is built the same way as in the load handler: an 存档Id of "night"
                    // targets enbRoms\night.ba.
                    string 删除存档Path = AppDomain.CurrentDomain.BaseDirectory + "enbRoms\\" + 存档Id + ".ba";
                    File.Delete(删除存档Path);
                    MessageBox.Show("删除配置文件成功！");
                    // The list is cleared and reloaded so the deleted entry disappears.
                    存档listView.Clear();
                    Get_读取存档_Value();
                }

            }
        }

        /// <summary>
        /// Records which saved setting is selected so the delete button can use it. Only the first
        /// selected item's text is kept.
        /// </summary>
        private void 存档listView_Click(object sender, EventArgs e)
        {
            存档Id = 存档listView.SelectedItems[0].Text;
        }

        /// <summary>
        /// Opens the same address as 访问作者ENB按钮_Click, through the shell's default handler.
        /// </summary>
        private void pictureBox1_Click_1(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://bbs.3dmgame.com/thread-3181474-1-1.html");
        }

        /// <summary>
        /// Standard Dispose override. Components are only released when called with disposing true,
        /// and the base Form cleanup always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components can be null when the designer created no container, which is why it is
            // checked before disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
