/*
 * Loads the settings file enbseries.ini from the application's base directory into a form of
 * sliders, check boxes, radio buttons and two list views. mainForm_Load runs the loaders in a
 * fixed sequence, and they all read through the one shared inifile field. Numeric settings become
 * integers in tenths (ini 1.5 becomes slider 15), and most are pinned to their slider's Maximum
 * before the matching labels are written. Optional keys are found by a raw text search, and the
 * controls for missing ones are disabled. The ValueChanged handlers only redraw labels from slider
 * values; the one write back to the ini happens while loading sky lighting.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

namespace DorsaRo
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Every loader below reads through this instance. The path is the application base
        /// directory plus the file name, so the file is found beside the executable whatever the
        /// working directory is. Get_补填高级设置_Value opens the same path itself to scan the raw text,
        /// so both must point at the same file.
        /// </summary>
        IniFile inifile = new IniFile(AppDomain.CurrentDomain.BaseDirectory + "enbseries.ini");
        string 存档Id;

        public mainForm()
        {
            // Creates the sliders, labels, list views and image list that the loaders fill.
            // Nothing reads the ini until the Load event, which comes after this has run.
            InitializeComponent();
        }

        /// <summary>
        /// Fills every page from enbseries.ini in the order the preset loader uses, then lists the
        /// palettes and the presets.
        /// </summary>
        private void mainForm_Load(object sender, EventArgs e)
        {
            // The loaders share only the inifile field and the form's controls. An exception in
            // one, for example from a missing file or an out-of-range value, escapes the Load
            // event and skips every later call, so later pages keep their designer values.
            Get_环境设置_Value();
            Get_天空设置_Value();
            Get_光照设置_Value();
            Get_细节设置_Value();
            Get_高级设置_Value();
            // Opens the file a second time to see which optional keys exist, and disables the
            // controls of any that are missing. It is the only loader that calls inifile.SetValue.
            Get_补填高级设置_Value();
            Get_SSAO细节_Value();
            // The palettes come from the form's enbpaletteList image list and the presets from the
            // enbRoms folder, not from the ini.
            Get_读取色板_Value();
            Get_读取存档_Value();
        }
        /// <summary>
        /// Loads the environment sliders from the ENVIRONMENT, BLOOM and OBJECT sections, with the
        /// same ×10 scaling and upper-bound clamp as the sky sliders.
        /// </summary>
        public void Get_环境设置_Value()
        {
            // Convert.ToInt32 rounds to the nearest integer with ties to even. So 0.75 becomes 7.5
            // and then 8, while 0.25 becomes 2.5 and then 2. A product outside the int range
            // throws OverflowException.
            int ENVIRONMENT_AmbientLightingIntensityDay = Convert.ToInt32(inifile.GetDoubleValue("ENVIRONMENT", "AmbientLightingIntensityDay") * 10);
            int ENVIRONMENT_PointLightingIntensityDay = Convert.ToInt32(inifile.GetDoubleValue("ENVIRONMENT", "PointLightingIntensityDay") * 10);
            int ENVIRONMENT_DirectLightingIntensityDay = Convert.ToInt32(inifile.GetDoubleValue("ENVIRONMENT", "DirectLightingIntensityDay") * 10);
            int ENVIRONMENT_SpecularAmountMultiplierDay = Convert.ToInt32(inifile.GetDoubleValue("ENVIRONMENT", "SpecularAmountMultiplierDay") * 10);
            int ENVIRONMENT_AmbientLightingCurveDay = Convert.ToInt32(inifile.GetDoubleValue("ENVIRONMENT", "AmbientLightingCurveDay") * 10);
            // The BLOOM day and night amounts sit on this page with the ENVIRONMENT keys and
            // follow the same tenths rule.
            int BLOOM_AmountDay = Convert.ToInt32(inifile.GetDoubleValue("BLOOM", "AmountDay") * 10);
            int ENVIRONMENT_AmbientLightingIntensityNight = Convert.ToInt32(inifile.GetDoubleValue("ENVIRONMENT", "AmbientLightingIntensityNight") * 10);
            int ENVIRONMENT_PointLightingIntensityNight = Convert.ToInt32(inifile.GetDoubleValue("ENVIRONMENT", "PointLightingIntensityNight") * 10);
            int ENVIRONMENT_DirectLightingIntensityNight = Convert.ToInt32(inifile.GetDoubleValue("ENVIRONMENT", "DirectLightingIntensityNight") * 10);
            int ENVIRONMENT_SpecularAmountMultiplierNight = Convert.ToInt32(inifile.GetDoubleValue("ENVIRONMENT", "SpecularAmountMultiplierNight") * 10);
            int ENVIRONMENT_AmbientLightingCurveNight = Convert.ToInt32(inifile.GetDoubleValue("ENVIRONMENT", "AmbientLightingCurveNight") * 10);
            int BLOOM_AmountNight = Convert.ToInt32(inifile.GetDoubleValue("BLOOM", "AmountNight") * 10);
            // In the OBJECT section, the Multiplier keys feed the 物体通透效果 sliders and the Power
            // keys feed the 皮肤通透效果 sliders, with day and night kept separate.
            int OBJECT_SubSurfaceScatteringMultiplierDay = Convert.ToInt32(inifile.GetDoubleValue("OBJECT", "SubSurfaceScatteringMultiplierDay") * 10);
            int OBJECT_SubSurfaceScatteringPowerDay = Convert.ToInt32(inifile.GetDoubleValue("OBJECT", "SubSurfaceScatteringPowerDay") * 10);
            int OBJECT_SubSurfaceScatteringMultiplierNight = Convert.ToInt32(inifile.GetDoubleValue("OBJECT", "SubSurfaceScatteringMultiplierNight") * 10);
            int OBJECT_SubSurfaceScatteringPowerNight = Convert.ToInt32(inifile.GetDoubleValue("OBJECT", "SubSurfaceScatteringPowerNight") * 10);

            // Only the upper bound is checked. A value above Maximum is pinned to it: 35 against a
            // Maximum of 30 gives 30. A value below the control's minimum is assigned exactly as
            // read.
            if ((白天ENB亮度.Maximum >= ENVIRONMENT_AmbientLightingIntensityDay))
            {
                白天ENB亮度.Value = ENVIRONMENT_AmbientLightingIntensityDay;
            }
            else
            {
                白天ENB亮度.Value = 白天ENB亮度.Maximum;
            }
            if ((白天环境光源.Maximum >= ENVIRONMENT_PointLightingIntensityDay))
            {
                白天环境光源.Value = ENVIRONMENT_PointLightingIntensityDay;
            }
            else
            {
                白天环境光源.Value = 白天环境光源.Maximum;
            }
            if ((白天物体曝光度.Maximum >= ENVIRONMENT_DirectLightingIntensityDay))
            {
                白天物体曝光度.Value = ENVIRONMENT_DirectLightingIntensityDay;
            }
            else
            {
                白天物体曝光度.Value = 白天物体曝光度.Maximum;
            }
            if ((白天物体光泽度.Maximum >= ENVIRONMENT_SpecularAmountMultiplierDay))
            {
                白天物体光泽度.Value = ENVIRONMENT_SpecularAmountMultiplierDay;
            }
            else
            {
                白天物体光泽度.Value = 白天物体光泽度.Maximum;
            }
            if ((白天环境阴影强度.Maximum >= ENVIRONMENT_AmbientLightingCurveDay))
            {
                白天环境阴影强度.Value = ENVIRONMENT_AmbientLightingCurveDay;
            }
            else
            {
                白天环境阴影强度.Value = 白天环境阴影强度.Maximum;
            }
            if ((白天Bloom强度.Maximum >= BLOOM_AmountDay))
            {
                白天Bloom强度.Value = BLOOM_AmountDay;
            }
            else
            {
                白天Bloom强度.Value = 白天Bloom强度.Maximum;
            }
            // The night sliders repeat the day pattern against their own Maximum, so a day value
            // can be pinned while its night partner is not.
            if ((夜晚ENB亮度.Maximum >= ENVIRONMENT_AmbientLightingIntensityNight))
            {
                夜晚ENB亮度.Value = ENVIRONMENT_AmbientLightingIntensityNight;
            }
            else
            {
                夜晚ENB亮度.Value = 夜晚ENB亮度.Maximum;
            }
            if ((夜晚环境光源.Maximum >= ENVIRONMENT_PointLightingIntensityNight))
            {
                夜晚环境光源.Value = ENVIRONMENT_PointLightingIntensityNight;
            }
            else
            {
                夜晚环境光源.Value = 夜晚环境光源.Maximum;
            }
            if ((夜晚物体曝光度.Maximum >= ENVIRONMENT_DirectLightingIntensityNight))
            {
                夜晚物体曝光度.Value = ENVIRONMENT_DirectLightingIntensityNight;
            }
            else
            {
                夜晚物体曝光度.Value = 夜晚物体曝光度.Maximum;
            }
            if ((夜晚物体光泽度.Maximum >= ENVIRONMENT_SpecularAmountMultiplierNight))
            {
                夜晚物体光泽度.Value = ENVIRONMENT_SpecularAmountMultiplierNight;
            }
            else
            {
                夜晚物体光泽度.Value = 夜晚物体光泽度.Maximum;
            }
            if ((夜晚环境阴影强度.Maximum >= ENVIRONMENT_AmbientLightingCurveNight))
            {
                夜晚环境阴影强度.Value = ENVIRONMENT_AmbientLightingCurveNight;
            }
            else
            {
                夜晚环境阴影强度.Value = 夜晚环境阴影强度.Maximum;
            }
            if ((夜晚Bloom强度.Maximum >= BLOOM_AmountNight))
            {
                夜晚Bloom强度.Value = BLOOM_AmountNight;
            }
            else
            {
                夜晚Bloom强度.Value = 夜晚Bloom强度.Maximum;
            }
            if ((白天物体通透效果.Maximum >= OBJECT_SubSurfaceScatteringMultiplierDay))
            {
                白天物体通透效果.Value = OBJECT_SubSurfaceScatteringMultiplierDay;
            }
            else
            {
                白天物体通透效果.Value = 白天物体通透效果.Maximum;
            }
            if ((白天皮肤通透效果.Maximum >= OBJECT_SubSurfaceScatteringPowerDay))
            {
                白天皮肤通透效果.Value = OBJECT_SubSurfaceScatteringPowerDay;
            }
            else
            {
                白天皮肤通透效果.Value = 白天皮肤通透效果.Maximum;
            }
            if ((夜晚物体通透效果.Maximum >= OBJECT_SubSurfaceScatteringMultiplierNight))
            {
                夜晚物体通透效果.Value = OBJECT_SubSurfaceScatteringMultiplierNight;
            }
            else
            {
                夜晚物体通透效果.Value = 夜晚物体通透效果.Maximum;
            }
            if ((夜晚皮肤通透效果.Maximum >= OBJECT_SubSurfaceScatteringPowerNight))
            {
                夜晚皮肤通透效果.Value = OBJECT_SubSurfaceScatteringPowerNight;
            }
            else
            {
                夜晚皮肤通透效果.Value = 夜晚皮肤通透效果.Maximum;
            }
            // The labels show the integer slider value, which is ten times the ini number (ini 1.5
            // shows as 15). Set_环境设置_ChangedValue repeats these same assignments whenever the
            // group's handler runs.
            Label_白天ENB亮度.Text = 白天ENB亮度.Value.ToString();
            Label_白天环境光源.Text = 白天环境光源.Value.ToString();
            Label_白天物体曝光度.Text = 白天物体曝光度.Value.ToString();
            Label_白天物体光泽度.Text = 白天物体光泽度.Value.ToString();
            Label_白天环境阴影强度.Text = 白天环境阴影强度.Value.ToString();
            Label_白天Bloom强度.Text = 白天Bloom强度.Value.ToString();
            Label_夜晚ENB亮度.Text = 夜晚ENB亮度.Value.ToString();
            Label_夜晚环境光源.Text = 夜晚环境光源.Value.ToString();
            Label_夜晚物体曝光度.Text = 夜晚物体曝光度.Value.ToString();
            Label_夜晚物体光泽度.Text = 夜晚物体光泽度.Value.ToString();
            Label_夜晚环境阴影强度.Text = 夜晚环境阴影强度.Value.ToString();
            Label_夜晚Bloom强度.Text = 夜晚Bloom强度.Value.ToString();
            Label_白天物体通透效果.Text = 白天物体通透效果.Value.ToString();
            Label_白天皮肤通透效果.Text = 白天皮肤通透效果.Value.ToString();
            Label_夜晚物体通透效果.Text = 夜晚物体通透效果.Value.ToString();
            Label_夜晚皮肤通透效果.Text = 夜晚皮肤通透效果.Value.ToString();
        }
        /// <summary>
        /// Loads the lighting sliders from the FIRE, LIGHTSPRITE, ENVIRONMENT and CAMERAFX
        /// sections, with the same ×10 scaling and upper-bound clamp as the sky sliders.
        /// </summary>
        public void Get_光照设置_Value()
        {
            // These keys come from four sections, and each day/night pair goes to two separate
            // sliders.
            int FIRE_IntensityDay = Convert.ToInt32(inifile.GetDoubleValue("FIRE", "IntensityDay") * 10);
            int FIRE_IntensityNight = Convert.ToInt32(inifile.GetDoubleValue("FIRE", "IntensityNight") * 10);
            int LIGHTSPRITE_IntensityDay = Convert.ToInt32(inifile.GetDoubleValue("LIGHTSPRITE", "IntensityDay") * 10);
            int LIGHTSPRITE_IntensityNight = Convert.ToInt32(inifile.GetDoubleValue("LIGHTSPRITE", "IntensityNight") * 10);
            int LIGHTSPRITE_CurveDay = Convert.ToInt32(inifile.GetDoubleValue("LIGHTSPRITE", "CurveDay") * 10);
            int LIGHTSPRITE_CurveNight = Convert.ToInt32(inifile.GetDoubleValue("LIGHTSPRITE", "CurveNight") * 10);
            // FIRE CurveDay/CurveNight go to the 火光对比度 sliders, while the LIGHTSPRITE curves go to
            // 光源色调. The key names alone look alike, so keep section and key together when editing.
            int FIRE_CurveDay = Convert.ToInt32(inifile.GetDoubleValue("FIRE", "CurveDay") * 10);
            int FIRE_CurveNight = Convert.ToInt32(inifile.GetDoubleValue("FIRE", "CurveNight") * 10);
            int ENVIRONMENT_SpecularFromLightDay = Convert.ToInt32(inifile.GetDoubleValue("ENVIRONMENT", "SpecularFromLightDay") * 10);
            int ENVIRONMENT_SpecularFromLightNight = Convert.ToInt32(inifile.GetDoubleValue("ENVIRONMENT", "SpecularFromLightNight") * 10);
            int ENVIRONMENT_DirectLightingCurveDay = Convert.ToInt32(inifile.GetDoubleValue("ENVIRONMENT", "DirectLightingCurveDay") * 10);
            int ENVIRONMENT_DirectLightingCurveNight = Convert.ToInt32(inifile.GetDoubleValue("ENVIRONMENT", "DirectLightingCurveNight") * 10);
            int ENVIRONMENT_PointLightingCurveDay = Convert.ToInt32(inifile.GetDoubleValue("ENVIRONMENT", "PointLightingCurveDay") * 10);
            int ENVIRONMENT_PointLightingCurveNight = Convert.ToInt32(inifile.GetDoubleValue("ENVIRONMENT", "PointLightingCurveNight") * 10);
            // The CAMERAFX lens reflection pair feeds the 辉光反射强度 sliders.
            int CAMERAFX_LenzReflectionIntensityDay = Convert.ToInt32(inifile.GetDoubleValue("CAMERAFX", "LenzReflectionIntensityDay") * 10);
            int CAMERAFX_LenzReflectionIntensityNight = Convert.ToInt32(inifile.GetDoubleValue("CAMERAFX", "LenzReflectionIntensityNight") * 10);

            // Each slider is clamped against its own Maximum. A fire intensity of 12.0 becomes
            // 120, and if the slider's Maximum is 100 the slider shows 100.
            if ((白天火光强度.Maximum >= FIRE_IntensityDay))
            {
                白天火光强度.Value = FIRE_IntensityDay;
            }
            else
            {
                白天火光强度.Value = 白天火光强度.Maximum;
            }
            if ((夜晚火光强度.Maximum >= FIRE_IntensityNight))
            {
                夜晚火光强度.Value = FIRE_IntensityNight;
            }
            else
            {
                夜晚火光强度.Value = 夜晚火光强度.Maximum;
            }
            if ((白天星形光辉.Maximum >= LIGHTSPRITE_IntensityDay))
            {
                白天星形光辉.Value = LIGHTSPRITE_IntensityDay;
            }
            else
            {
                白天星形光辉.Value = 白天星形光辉.Maximum;
            }
            if ((夜晚星形光辉.Maximum >= LIGHTSPRITE_IntensityNight))
            {
                夜晚星形光辉.Value = LIGHTSPRITE_IntensityNight;
            }
            else
            {
                夜晚星形光辉.Value = 夜晚星形光辉.Maximum;
            }
            if ((白天光源色调.Maximum >= LIGHTSPRITE_CurveDay))
            {
                白天光源色调.Value = LIGHTSPRITE_CurveDay;
            }
            else
            {
                白天光源色调.Value = 白天光源色调.Maximum;
            }
            if ((夜晚光源色调.Maximum >= LIGHTSPRITE_CurveNight))
            {
                夜晚光源色调.Value = LIGHTSPRITE_CurveNight;
            }
            else
            {
                夜晚光源色调.Value = 夜晚光源色调.Maximum;
            }
            if ((白天火光对比度.Maximum >= FIRE_CurveDay))
            {
                白天火光对比度.Value = FIRE_CurveDay;
            }
            else
            {
                白天火光对比度.Value = 白天火光对比度.Maximum;
            }
            if ((夜晚火光对比度.Maximum >= FIRE_CurveNight))
            {
                夜晚火光对比度.Value = FIRE_CurveNight;
            }
            else
            {
                夜晚火光对比度.Value = 夜晚火光对比度.Maximum;
            }
            if ((白天光源高光度.Maximum >= ENVIRONMENT_SpecularFromLightDay))
            {
                白天光源高光度.Value = ENVIRONMENT_SpecularFromLightDay;
            }
            else
            {
                白天光源高光度.Value = 白天光源高光度.Maximum;
            }
            if ((夜晚光源高光度.Maximum >= ENVIRONMENT_SpecularFromLightNight))
            {
                夜晚光源高光度.Value = ENVIRONMENT_SpecularFromLightNight;
            }
            else
            {
                夜晚光源高光度.Value = 夜晚光源高光度.Maximum;
            }
            if ((白天全局光照色调.Maximum >= ENVIRONMENT_DirectLightingCurveDay))
            {
                白天全局光照色调.Value = ENVIRONMENT_DirectLightingCurveDay;
            }
            else
            {
                白天全局光照色调.Value = 白天全局光照色调.Maximum;
            }
            if ((夜晚全局光照色调.Maximum >= ENVIRONMENT_DirectLightingCurveNight))
            {
                夜晚全局光照色调.Value = ENVIRONMENT_DirectLightingCurveNight;
            }
            else
            {
                夜晚全局光照色调.Value = 夜晚全局光照色调.Maximum;
            }
            if ((白天环境光源色调.Maximum >= ENVIRONMENT_PointLightingCurveDay))
            {
                白天环境光源色调.Value = ENVIRONMENT_PointLightingCurveDay;
            }
            else
            {
                白天环境光源色调.Value = 白天环境光源色调.Maximum;
            }
            if ((夜晚环境光源色调.Maximum >= ENVIRONMENT_PointLightingCurveNight))
            {
                夜晚环境光源色调.Value = ENVIRONMENT_PointLightingCurveNight;
            }
            else
            {
                夜晚环境光源色调.Value = 夜晚环境光源色调.Maximum;
            }
            if ((白天辉光反射强度.Maximum >= CAMERAFX_LenzReflectionIntensityDay))
            {
                白天辉光反射强度.Value = CAMERAFX_LenzReflectionIntensityDay;
            }
            else
            {
                白天辉光反射强度.Value = 白天辉光反射强度.Maximum;
            }
            if ((夜晚辉光反射强度.Maximum >= CAMERAFX_LenzReflectionIntensityNight))
            {
                夜晚辉光反射强度.Value = CAMERAFX_LenzReflectionIntensityNight;
            }
            else
            {
                夜晚辉光反射强度.Value = 夜晚辉光反射强度.Maximum;
            }
            // The labels are written after all sixteen sliders are set, so each shows the final
            // value, which may have been pinned.
            Label_白天火光强度.Text = 白天火光强度.Value.ToString();
            Label_夜晚火光强度.Text = 夜晚火光强度.Value.ToString();
            Label_白天星形光辉.Text = 白天星形光辉.Value.ToString();
            Label_夜晚星形光辉.Text = 夜晚星形光辉.Value.ToString();
            Label_白天光源色调.Text = 白天光源色调.Value.ToString();
            Label_夜晚光源色调.Text = 夜晚光源色调.Value.ToString();
            Label_白天火光对比度.Text = 白天火光对比度.Value.ToString();
            Label_夜晚火光对比度.Text = 夜晚火光对比度.Value.ToString();
            Label_白天光源高光度.Text = 白天光源高光度.Value.ToString();
            Label_夜晚光源高光度.Text = 夜晚光源高光度.Value.ToString();
            Label_白天全局光照色调.Text = 白天全局光照色调.Value.ToString();
            Label_夜晚全局光照色调.Text = 夜晚全局光照色调.Value.ToString();
            Label_白天环境光源色调.Text = 白天环境光源色调.Value.ToString();
            Label_夜晚环境光源色调.Text = 夜晚环境光源色调.Value.ToString();
            Label_白天辉光反射强度.Text = 白天辉光反射强度.Value.ToString();
            Label_夜晚辉光反射强度.Text = 夜晚辉光反射强度.Value.ToString();
        }
        /// <summary>
        /// Reads ten SKY keys, scales each by 10 and pins it to its slider's Maximum before filling
        /// the matching labels. mainForm_Load calls it second, right after the environment page.
        /// </summary>
        public void Get_天空设置_Value()
        {
            // As an example, GradientIntensity 1.2 times 10 gives 12.000000000000002 in floating
            // point, which rounds to 12.
            int GradientIntensity = Convert.ToInt32(inifile.GetDoubleValue("SKY", "GradientIntensity") * 10);
            int StarsIntensity = Convert.ToInt32(inifile.GetDoubleValue("SKY", "StarsIntensity") * 10);
            int AuroraBorealisIntensity = Convert.ToInt32(inifile.GetDoubleValue("SKY", "AuroraBorealisIntensity") * 10);
            int SunIntensity = Convert.ToInt32(inifile.GetDoubleValue("SKY", "SunIntensity") * 10);
            int MoonIntensity = Convert.ToInt32(inifile.GetDoubleValue("SKY", "MoonIntensity") * 10);
            int SunCoronaIntensity = Convert.ToInt32(inifile.GetDoubleValue("SKY", "SunCoronaIntensity") * 10);
            int CloudsCurveDay = Convert.ToInt32(inifile.GetDoubleValue("SKY", "CloudsCurveDay") * 10);
            int CloudsCurveNight = Convert.ToInt32(inifile.GetDoubleValue("SKY", "CloudsCurveNight") * 10);
            int CloudsIntensityDay = Convert.ToInt32(inifile.GetDoubleValue("SKY", "CloudsIntensityDay") * 10);
            int CloudsIntensityNight = Convert.ToInt32(inifile.GetDoubleValue("SKY", "CloudsIntensityNight") * 10);

            // A value is pinned only when it exceeds Maximum. A value equal to Maximum takes the
            // first branch and gives the same result.
            if ((天空亮度.Maximum >= GradientIntensity))
            {
                天空亮度.Value = GradientIntensity;
            }
            else
            {
                天空亮度.Value = 天空亮度.Maximum;
            }
            if ((星光亮度.Maximum >= StarsIntensity))
            {
                星光亮度.Value = StarsIntensity;
            }
            else
            {
                星光亮度.Value = 星光亮度.Maximum;
            }
            if ((极光亮度.Maximum >= AuroraBorealisIntensity))
            {
                极光亮度.Value = AuroraBorealisIntensity;
            }
            else
            {
                极光亮度.Value = 极光亮度.Maximum;
            }
            if ((阳光强度.Maximum >= SunIntensity))
            {
                阳光强度.Value = SunIntensity;
            }
            else
            {
                阳光强度.Value = 阳光强度.Maximum;
            }
            if ((月光强度.Maximum >= MoonIntensity))
            {
                月光强度.Value = MoonIntensity;
            }
            else
            {
                月光强度.Value = 月光强度.Maximum;
            }
            if ((太阳光晕.Maximum >= SunCoronaIntensity))
            {
                太阳光晕.Value = SunCoronaIntensity;
            }
            else
            {
                太阳光晕.Value = 太阳光晕.Maximum;
            }
            if ((白天云层次.Maximum >= CloudsCurveDay))
            {
                白天云层次.Value = CloudsCurveDay;
            }
            else
            {
                白天云层次.Value = 白天云层次.Maximum;
            }
            if ((夜晚云层次.Maximum >= CloudsCurveNight))
            {
                夜晚云层次.Value = CloudsCurveNight;
            }
            else
            {
                夜晚云层次.Value = 夜晚云层次.Maximum;
            }
            if ((白天云层强度.Maximum >= CloudsIntensityDay))
            {
                白天云层强度.Value = CloudsIntensityDay;
            }
            else
            {
                白天云层强度.Value = 白天云层强度.Maximum;
            }
            if ((夜晚云层强度.Maximum >= CloudsIntensityNight))
            {
                夜晚云层强度.Value = CloudsIntensityNight;
            }
            else
            {
                夜晚云层强度.Value = 夜晚云层强度.Maximum;
            }
            // The labels are written in a different order from the sliders above. That has no
            // effect, because every slider is already set by this point.
            Label_夜晚云层次.Text = 夜晚云层次.Value.ToString();
            Label_白天云层次.Text = 白天云层次.Value.ToString();
            Label_天空亮度.Text = 天空亮度.Value.ToString();
            Label_星光亮度.Text = 星光亮度.Value.ToString();
            Label_极光亮度.Text = 极光亮度.Value.ToString();
            Label_阳光强度.Text = 阳光强度.Value.ToString();
            Label_月光强度.Text = 月光强度.Value.ToString();
            Label_太阳光晕.Text = 太阳光晕.Value.ToString();
            Label_夜晚云层强度.Text = 夜晚云层强度.Value.ToString();
            Label_白天云层强度.Text = 白天云层强度.Value.ToString();
        }
        /// <summary>
        /// Mixes keys from SKY, VOLUMETRICFOG, ENVIRONMENT and WINDOWLIGHT. Each key string is
        /// passed to GetDoubleValue exactly as it is written in the call.
        /// </summary>
        public void Get_细节设置_Value()
        {
            int SunCoronaCurve = Convert.ToInt32(inifile.GetDoubleValue("SKY", " SunCoronaCurve") * 10);
            int MoonCurve = Convert.ToInt32(inifile.GetDoubleValue("SKY", "MoonCurve") * 10);
            int GradientHorizonIntensityDay = Convert.ToInt32(inifile.GetDoubleValue("SKY", " GradientHorizonIntensityDay") * 10);
            int GradientHorizonIntensityNight = Convert.ToInt32(inifile.GetDoubleValue("SKY", "GradientHorizonIntensityNight") * 10);
            // The IntensityDay/IntensityNight keys here come from VOLUMETRICFOG. The FIRE and
            // LIGHTSPRITE keys with the same names are read in Get_光照设置_Value, so only the section
            // argument keeps them apart.
            int IntensityDay = Convert.ToInt32(inifile.GetDoubleValue("VOLUMETRICFOG", "IntensityDay") * 10);
            int IntensityNight = Convert.ToInt32(inifile.GetDoubleValue("VOLUMETRICFOG", "IntensityNight") * 10);
            int FogColorMultiplierDay = Convert.ToInt32(inifile.GetDoubleValue("ENVIRONMENT", " FogColorMultiplierDay") * 10);
            int FogColorMultiplierNight = Convert.ToInt32(inifile.GetDoubleValue("ENVIRONMENT", "FogColorMultiplierNight") * 10);
            // WINDOWLIGHT provides one Intensity and one Curve rather than a day/night pair.
            int WINDOWLIGHT_Intensity = Convert.ToInt32(inifile.GetDoubleValue("WINDOWLIGHT", "Intensity") * 10);
            int WINDOWLIGHT_Curve = Convert.ToInt32(inifile.GetDoubleValue("WINDOWLIGHT", "Curve") * 10);
            int StarsCurve = Convert.ToInt32(inifile.GetDoubleValue("SKY", "StarsCurve") * 10);
            int AuroraBorealisCurve = Convert.ToInt32(inifile.GetDoubleValue("SKY", "AuroraBorealisCurve") * 10);

            // The clamp is the same as on the other pages. For example, window intensity 2.5
            // becomes 25, which is kept when the slider's Maximum is 25 or more and pinned
            // otherwise.
            if ((窗户亮度.Maximum >= WINDOWLIGHT_Intensity))
            {
                窗户亮度.Value = WINDOWLIGHT_Intensity;
            }
            else
            {
                窗户亮度.Value = 窗户亮度.Maximum;
            }

            if ((夜晚窗户色调.Maximum >= WINDOWLIGHT_Curve))
            {
                夜晚窗户色调.Value = WINDOWLIGHT_Curve;
            }
            else
            {
                夜晚窗户色调.Value = 夜晚窗户色调.Maximum;
            }

            if ((夜晚星空色调.Maximum >= StarsCurve))
            {
                夜晚星空色调.Value = StarsCurve;
            }
            else
            {
                夜晚星空色调.Value = 夜晚星空色调.Maximum;
            }

            if ((夜晚极光色调.Maximum >= AuroraBorealisCurve))
            {
                夜晚极光色调.Value = AuroraBorealisCurve;
            }
            else
            {
                夜晚极光色调.Value = 夜晚极光色调.Maximum;
            }

            if ((白天天地交接处亮度.Maximum >= GradientHorizonIntensityDay))
            {
                白天天地交接处亮度.Value = GradientHorizonIntensityDay;
            }
            else
            {
                白天天地交接处亮度.Value = 白天天地交接处亮度.Maximum;
            }

            if ((夜晚天地交接处亮度.Maximum >= GradientHorizonIntensityNight))
            {
                夜晚天地交接处亮度.Value = GradientHorizonIntensityNight;
            }
            else
            {
                夜晚天地交接处亮度.Value = 夜晚天地交接处亮度.Maximum;
            }

            if ((白天阳光色调.Maximum >= SunCoronaCurve))
            {
                白天阳光色调.Value = SunCoronaCurve;
            }
            else
            {
                白天阳光色调.Value = 白天阳光色调.Maximum;
            }

            if ((夜晚月光色调.Maximum >= MoonCurve))
            {
                夜晚月光色调.Value = MoonCurve;
            }
            else
            {
                夜晚月光色调.Value = 夜晚月光色调.Maximum;
            }

            if ((白天雾亮度.Maximum >= FogColorMultiplierDay))
            {
                白天雾亮度.Value = FogColorMultiplierDay;
            }
            else
            {
                白天雾亮度.Value = 白天雾亮度.Maximum;
            }
            if ((夜晚雾亮度.Maximum >= FogColorMultiplierNight))
            {
                夜晚雾亮度.Value = FogColorMultiplierNight;
            }
            else
            {
                夜晚雾亮度.Value = 夜晚雾亮度.Maximum;
            }
            if ((白天山涧雾强度.Maximum >= IntensityDay))
            {
                白天山涧雾强度.Value = IntensityDay;
            }
            else
            {
                白天山涧雾强度.Value = 白天山涧雾强度.Maximum;
            }
            if ((夜晚山涧雾强度.Maximum >= IntensityNight))
            {
                夜晚山涧雾强度.Value = IntensityNight;
            }
            else
            {
                夜晚山涧雾强度.Value = 夜晚山涧雾强度.Maximum;
            }
            // These labels take the slider values after clamping, so a pinned value shows as the
            // slider's Maximum, not as the ini number times 10.
            Label_白天阳光色调.Text = 白天阳光色调.Value.ToString();
            Label_夜晚月光色调.Text = 夜晚月光色调.Value.ToString();
            Label_白天天地交接处亮度.Text = 白天天地交接处亮度.Value.ToString();
            Label_夜晚天地交接处亮度.Text = 夜晚天地交接处亮度.Value.ToString();
            Label_白天山涧雾强度.Text = 白天山涧雾强度.Value.ToString();
            Label_夜晚山涧雾强度.Text = 夜晚山涧雾强度.Value.ToString();
            Label_白天雾亮度.Text = 白天雾亮度.Value.ToString();
            Label_夜晚雾亮度.Text = 夜晚雾亮度.Value.ToString();
            Label_白天山涧雾强度.Text = 白天山涧雾强度.Value.ToString();
            Label_夜晚山涧雾强度.Text = 夜晚山涧雾强度.Value.ToString();
            Label_窗户亮度.Text = 窗户亮度.Value.ToString();
            Label_夜晚窗户色调.Text = 夜晚窗户色调.Value.ToString();
            Label_夜晚星空色调.Text = 夜晚星空色调.Value.ToString();
            Label_夜晚极光色调.Text = 夜晚极光色调.Value.ToString();


        }
        /// <summary>
        /// Turns text values from EFFECT, SSAO_SSIL, BLOOM, SHADOW and COLORCORRECTION into check
        /// box and radio button states, and fills one DOF slider.
        /// </summary>
        public void Get_高级设置_Value()
        {
            string AmbientOcclusion = "";
            string DepthOfField = "";
            string Bloom = "";
            string UseIndirectLighting = "";
            string Bloom_Quality = "";
            string FilterQuality = "";
            string ShadowObjectsFix = "";
            string UsePaletteTexture = "";
            // The starting values here do not survive. TryParse always assigns its out argument,
            // using false or 0 when the text doesn't parse. So ShadowObjectsFix_bool and
            // UsePaletteTexture_bool become false, and both quality numbers become 0, whenever
            // their text fails to parse.
            bool EnableAmbientOcclusion = false;
            bool EnableDepthOfField = false;
            bool EnableBloom = false;
            bool EnableSSAO_UseIndirectLighting = false;
            bool ShadowObjectsFix_bool = true;
            bool UsePaletteTexture_bool = true;
            int EnableBloom_Quality = 1;
            int EnableSSAO_FilterQuality = 1;
            int FadeTime;

            // GetValue returns the raw text of each key, and all parsing happens after the eight
            // reads.
            AmbientOcclusion = inifile.GetValue("EFFECT", "EnableAmbientOcclusion");
            DepthOfField = inifile.GetValue("EFFECT", "EnableDepthOfField");
            Bloom = inifile.GetValue("EFFECT", "EnableBloom");
            UseIndirectLighting = inifile.GetValue("SSAO_SSIL", "UseIndirectLighting");
            Bloom_Quality = inifile.GetValue("BLOOM", "Quality");
            FilterQuality = inifile.GetValue("SSAO_SSIL", "FilterQuality");
            ShadowObjectsFix = inifile.GetValue("SHADOW", "ShadowObjectsFix");
            UsePaletteTexture = inifile.GetValue("COLORCORRECTION", "UsePaletteTexture");

            // Boolean.TryParse accepts only true or false, ignoring case and surrounding white
            // space. Text such as 1 or yes parses as false.
            Boolean.TryParse(AmbientOcclusion, out EnableAmbientOcclusion);
            Boolean.TryParse(DepthOfField, out EnableDepthOfField);
            Boolean.TryParse(UsePaletteTexture, out UsePaletteTexture_bool);
            Boolean.TryParse(ShadowObjectsFix, out ShadowObjectsFix_bool);
            Boolean.TryParse(UseIndirectLighting, out EnableSSAO_UseIndirectLighting);
            Boolean.TryParse(Bloom, out EnableBloom);

            // Int32.TryParse yields 0 for empty or non-numeric text, so a missing Quality or
            // FilterQuality falls into the 0 branches below.
            Int32.TryParse(Bloom_Quality, out EnableBloom_Quality);
            Int32.TryParse(FilterQuality, out EnableSSAO_FilterQuality);

            // Each if/else pair copies a flag into Checked, so a flag that fails to parse unchecks
            // its box.
            if ((EnableAmbientOcclusion == true))
            {
                SSAO开关.Checked = true;
            }
            else
            {
                SSAO开关.Checked = false;
            }

            if ((EnableDepthOfField == true))
            {
                DOF开关.Checked = true;
            }
            else
            {
                DOF开关.Checked = false;
            }
            if ((EnableBloom == true))
            {
                Bloom开关.Checked = true;
            }
            else
            {
                Bloom开关.Checked = false;
            }
            // FilterQuality 2 selects ssao0 and 1 selects ssao1. For 0, UseIndirectLighting
            // decides: true selects ssao3 and false selects ssao2; the flag has no effect at 2 or
            // 1. Any other number checks no button, and the radio group keeps its previous state.
            if ((EnableSSAO_FilterQuality == 2))
            {
                ssao0.Checked = true;
            }
            else if ((EnableSSAO_FilterQuality == 1))
            {
                ssao1.Checked = true;
            }
            else if ((EnableSSAO_UseIndirectLighting == true) && (EnableSSAO_FilterQuality == 0))
            {
                ssao3.Checked = true;
            }
            else if ((EnableSSAO_UseIndirectLighting == false) && (EnableSSAO_FilterQuality == 0))
            {
                ssao2.Checked = true;
            }
            // The button numbers run opposite to Quality: 2 selects Bloom1, 1 selects Bloom2 and 0
            // selects Bloom3. Other numbers check none of them.
            if ((EnableBloom_Quality == 2))
            {
                Bloom1.Checked = true;
            }
            else if ((EnableBloom_Quality == 1))
            {
                Bloom2.Checked = true;
            }
            else if ((EnableBloom_Quality == 0))
            {
                Bloom3.Checked = true;
            }
            if ((ShadowObjectsFix_bool == true))
            {
                阴影修正选项.Checked = true;
            }
            else
            {
                阴影修正选项.Checked = false;
            }
            if ((UsePaletteTexture_bool == true))
            {
                色彩矫正选项.Checked = true;
            }
            else
            {
                色彩矫正选项.Checked = false;
            }

            // FadeTime uses the same tenths rule, so 0.4 becomes 4. It is assigned without the
            // Maximum check used elsewhere, so a value outside the slider's range goes straight to
            // Value.
            FadeTime = Convert.ToInt32(inifile.GetDoubleValue("DEPTHOFFIELD", "FadeTime") * 10);
            DOF渐变时间.Value = FadeTime;
            Label_DOF渐变时间.Text = DOF渐变时间.Value.ToString();
        }
        /// <summary>
        /// Handles optional features. For each one, it checks whether the key name occurs in the
        /// raw file text, loads the related controls if so and disables them if not.
        /// </summary>
        public void Get_补填高级设置_Value()
        {
            string CurrentPath = AppDomain.CurrentDomain.BaseDirectory + "enbseries.ini";
            // Reads the whole file with Encoding.Default, whose code page depends on the runtime
            // and the system. If the file is absent, FileStream throws FileNotFoundException and
            // the loaders after this one in mainForm_Load don't run.
            FileStream fs = new FileStream(CurrentPath, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fs, Encoding.Default);
            String ini_text = sr.ReadToEnd();
            // Closing the reader also closes the FileStream it wraps, so the file is not held open
            // afterwards.
            sr.Close();


            // Contains is a plain, case-sensitive substring search over the whole text. The key
            // counts as present if its name appears in any section, in a comment or inside a
            // longer key name.
            if (ini_text.Contains("EnableSunRays"))
            {
                //SunRays
                string EnableSunRays = "";
                // The presence check used the key name alone, but the value is read from EFFECT
                // only.
                EnableSunRays = inifile.GetValue("EFFECT", "EnableSunRays");
                bool EnableSunRays_bool = false;
                Boolean.TryParse(EnableSunRays, out EnableSunRays_bool);
                SunRays开关.Checked = EnableSunRays_bool;

                // The multiplier is stored in tenths and assigned without a Maximum check. The
                // label is written only in this branch, so when the key is absent the slider drops
                // to 0 and its label keeps its old text until Set_高级设置_ChangedValue runs.
                if (ini_text.Contains("SunRaysMultiplier"))
                {
                    int SunRaysIntensity;
                    SunRaysIntensity = Convert.ToInt32(inifile.GetDoubleValue("RAYS", "SunRaysMultiplier") * 10);
                    上帝光强度.Value = SunRaysIntensity;
                    Label_上帝光强度.Text = 上帝光强度.Value.ToString();
                }
                else
                {
                    上帝光强度.Value = 0;
                }
            }
            else
            {
                // When the key is absent, both sun-ray controls are disabled and keep their
                // designer values.
                SunRays开关.Enabled = false;
                上帝光强度.Enabled = false;

            }

            if (ini_text.Contains("EnableSkyLighting"))
            {
                //SkyLighting

                string EnableSkyLighting = inifile.GetValue("EFFECT", "EnableSkyLighting");
                // A missing or unparsable value leaves the box unchecked, as TryParse yields
                // false.
                bool EnableSkyLighting_bool = false;
                Boolean.TryParse(EnableSkyLighting, out EnableSkyLighting_bool);
                SkyLight开关.Checked = EnableSkyLighting_bool;

                int AmbientMinLevel;
                // The value is stored in tenths with no upper clamp, so ini 0.3 gives 3.
                AmbientMinLevel = Convert.ToInt32(inifile.GetDoubleValue("SKYLIGHTING", "AmbientMinLevel") * 10);
                真实光影强度.Value = AmbientMinLevel;

                int FilterQualityi;
                // FilterQuality is not multiplied by 10; the ini number is only rounded. 2 selects
                // SkyLight1, 1 selects SkyLight2, and every other value, including 0 and
                // negatives, selects SkyLight3.
                FilterQualityi = Convert.ToInt32(inifile.GetDoubleValue("SKYLIGHTING", "FilterQuality"));

                if (FilterQualityi == 2)
                {
                    SkyLight1.Checked = true;
                }
                else if (FilterQualityi == 1)
                {
                    SkyLight2.Checked = true;
                }
                else
                {
                    SkyLight3.Checked = true;
                }
                // Writes the slider value back as a decimal. For example, ini 0.25 becomes 2.5,
                // then 2 (ties to even), then 0.2, so the value passed to SetValue can differ from
                // the one read. ToString uses the current culture, so with a comma decimal
                // separator the text is 0,2.
                string AmbientMinLevel_Value = (Convert.ToDouble(真实光影强度.Value) / 10).ToString();
                inifile.SetValue("SKYLIGHTING", "AmbientMinLevel", AmbientMinLevel_Value);
            }
            else
            {
                // Without the key, every sky-lighting control is disabled, and the slider and
                // radio buttons keep their designer values.
                SkyLight开关.Enabled = false;
                SkyLight1.Enabled = false;
                SkyLight2.Enabled = false;
                SkyLight3.Enabled = false;
                真实光影强度.Enabled = false;
            }


            // The presence test finds EnableDetailedShadow anywhere in the text, but the value
            // comes from EFFECT. Anything other than a parsable true leaves the box unchecked.
            if (ini_text.Contains("EnableDetailedShadow"))
            {
                //细致阴影渲染
                string EnableDetailedShadow = inifile.GetValue("EFFECT", "EnableDetailedShadow");
                bool EnableDetailedShadow_bool = false;
                Boolean.TryParse(EnableDetailedShadow, out EnableDetailedShadow_bool);
                细致阴影渲染选项.Checked = EnableDetailedShadow_bool;
            }
            else
            {
                细致阴影渲染选项.Enabled = false;
            }



            // As above, the presence test is file-wide while the value comes from the SHADOW
            // section only.
            if (ini_text.Contains("ShadowQualityFix"))
            {
                //阴影质量修复
                string ShadowQualityFix = inifile.GetValue("SHADOW", "ShadowQualityFix");
                bool ShadowQualityFix_bool = false;
                Boolean.TryParse(ShadowQualityFix, out ShadowQualityFix_bool);
                阴影质量修复选项.Checked = ShadowQualityFix_bool;
            }
            else
            {
                阴影质量修复选项.Enabled = false;
            }
        }
        /// <summary>
        /// Loads six SSAO_SSIL numbers in tenths. The four range sliders get the Maximum pin; the
        /// two amount sliders don't.
        /// </summary>
        public void Get_SSAO细节_Value()
        {
            // The fade ranges are often large, for example 50.0 becomes 500. That makes the
            // Maximum pin likely to apply here.
            int FadeFogRangeDay = Convert.ToInt32(inifile.GetDoubleValue("SSAO_SSIL", "FadeFogRangeDay") * 10);
            int FadeFogRangeNight = Convert.ToInt32(inifile.GetDoubleValue("SSAO_SSIL", "FadeFogRangeNight") * 10);
            int AOAmount = Convert.ToInt32(inifile.GetDoubleValue("SSAO_SSIL", "AOAmount") * 10);
            int ILAmount = Convert.ToInt32(inifile.GetDoubleValue("SSAO_SSIL", "ILAmount") * 10);
            int SamplingRange = Convert.ToInt32(inifile.GetDoubleValue("SSAO_SSIL", "SamplingRange") * 10);
            int SizeScale = Convert.ToInt32(inifile.GetDoubleValue("SSAO_SSIL", "SizeScale") * 10);

            if ((SSAO遮蔽采样范围.Maximum >= SamplingRange))
            {
                SSAO遮蔽采样范围.Value = SamplingRange;
            }
            else
            {
                SSAO遮蔽采样范围.Value = SSAO遮蔽采样范围.Maximum;
            }

            if ((SSAO扩展阴影范围.Maximum >= SizeScale))
            {
                SSAO扩展阴影范围.Value = SizeScale;
            }
            else
            {
                SSAO扩展阴影范围.Value = SSAO扩展阴影范围.Maximum;
            }

            if ((白天SSAO范围.Maximum >= FadeFogRangeDay))
            {
                白天SSAO范围.Value = FadeFogRangeDay;
            }
            else
            {
                白天SSAO范围.Value = 白天SSAO范围.Maximum;
            }

            if ((夜晚SSAO范围.Maximum >= FadeFogRangeNight))
            {
                夜晚SSAO范围.Value = FadeFogRangeNight;
            }
            else
            {
                夜晚SSAO范围.Value = 夜晚SSAO范围.Maximum;
            }
            Label_白天SSAO范围.Text = 白天SSAO范围.Value.ToString();
            Label_夜晚SSAO范围.Text = 夜晚SSAO范围.Value.ToString();

            // AOAmount and ILAmount are assigned without the Maximum check, so 2.0 becomes 20
            // whatever the slider's range.
            SSAO阴影强度.Value = AOAmount;
            SSAO亮度叠加度.Value = ILAmount;
            Label_SSAO阴影强度.Text = SSAO阴影强度.Value.ToString();
            Label_SSAO亮度叠加度.Text = SSAO亮度叠加度.Value.ToString();
            Label_SSAO扩展阴影范围.Text = SSAO扩展阴影范围.Value.ToString();
            Label_SSAO遮蔽采样范围.Text = SSAO遮蔽采样范围.Value.ToString();
        }
        /// <summary>
        /// Adds one item per image in enbpaletteList. Each item's image index equals its position,
        /// so item i shows image i.
        /// </summary>
        public void Get_读取色板_Value()
        {
            for(int i = 0; i < enbpaletteList.Images.Count; i++)
            {
                // The caption embeds the 1-based position, so image 0 is captioned with 1. The
                // list is not cleared first, so a second call appends a second set of items.
                ListViewItem lvItem = new ListViewItem("第" + (i + 1) + "号色板", i);
                色板listView.Items.Add(lvItem);
            }
        }

        /// <summary>
        /// Fills 存档listView with the files ending in .ba from the enbRoms folder beside the
        /// executable, with the extension removed from each name.
        /// </summary>
        public void Get_读取存档_Value()
        {
            // Holds only the matching files, so the positions used as image indexes below count
            // matches only.
            List<FileInfo> files = new List<FileInfo>();
            // GetFiles is non-recursive and returns full paths in no guaranteed order. A missing
            // enbRoms folder throws DirectoryNotFoundException.
            string[] FilePath = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory + "enbRoms");
            foreach (string EnbFilePath in FilePath)
            {
                // Compares the text after the last dot with ba exactly, so the match is
                // case-sensitive: x.ba matches, but x.BA and x.bak don't.
                if (EnbFilePath.Substring(EnbFilePath.LastIndexOf(".") + 1) == "ba")
                {
                    FileInfo file = new FileInfo(EnbFilePath);
                    files.Add(file);
                }
            }


            // Image index i is the file's position in the filtered list, not in FilePath. The list
            // view draws whatever image its image list holds at that index.
            for(int i = 0; i < files.Count;i++)
            {
                string FileName = files[i].Name;
                // Drops the last three characters, which the filter guarantees are .ba, so
                // preset.ba becomes preset.
                FileName = FileName.Substring(0, FileName.Length - 3);
                ListViewItem lvItem = new ListViewItem(FileName, i);
                存档listView.Items.Add(lvItem);
            }

        }
        /// <summary>
        /// Rewrites all sixteen labels of the environment page from their sliders, not just the one
        /// that changed. The values are the raw integers, in tenths of the ini numbers.
        /// </summary>
        private void Set_环境设置_ChangedValue()
        {
            Label_白天ENB亮度.Text = 白天ENB亮度.Value.ToString();
            Label_白天环境光源.Text = 白天环境光源.Value.ToString();
            Label_白天物体曝光度.Text = 白天物体曝光度.Value.ToString();
            Label_白天物体光泽度.Text = 白天物体光泽度.Value.ToString();
            Label_白天环境阴影强度.Text = 白天环境阴影强度.Value.ToString();
            Label_白天Bloom强度.Text = 白天Bloom强度.Value.ToString();
            Label_夜晚ENB亮度.Text = 夜晚ENB亮度.Value.ToString();
            Label_夜晚环境光源.Text = 夜晚环境光源.Value.ToString();
            Label_夜晚物体曝光度.Text = 夜晚物体曝光度.Value.ToString();
            Label_夜晚物体光泽度.Text = 夜晚物体光泽度.Value.ToString();
            Label_夜晚环境阴影强度.Text = 夜晚环境阴影强度.Value.ToString();
            Label_夜晚Bloom强度.Text = 夜晚Bloom强度.Value.ToString();
            Label_白天物体通透效果.Text = 白天物体通透效果.Value.ToString();
            Label_白天皮肤通透效果.Text = 白天皮肤通透效果.Value.ToString();
            Label_夜晚物体通透效果.Text = 夜晚物体通透效果.Value.ToString();
            Label_夜晚皮肤通透效果.Text = 夜晚皮肤通透效果.Value.ToString();
        }
        /// <summary>
        /// Rewrites all sixteen lighting labels, so one change event refreshes the whole page.
        /// </summary>
        private void Set_光照设置_ChangedValue()
        {
            Label_白天火光强度.Text = 白天火光强度.Value.ToString();
            Label_夜晚火光强度.Text = 夜晚火光强度.Value.ToString();
            Label_白天星形光辉.Text = 白天星形光辉.Value.ToString();
            Label_夜晚星形光辉.Text = 夜晚星形光辉.Value.ToString();
            Label_白天光源色调.Text = 白天光源色调.Value.ToString();
            Label_夜晚光源色调.Text = 夜晚光源色调.Value.ToString();
            Label_白天火光对比度.Text = 白天火光对比度.Value.ToString();
            Label_夜晚火光对比度.Text = 夜晚火光对比度.Value.ToString();
            Label_白天光源高光度.Text = 白天光源高光度.Value.ToString();
            Label_夜晚光源高光度.Text = 夜晚光源高光度.Value.ToString();
            Label_白天全局光照色调.Text = 白天全局光照色调.Value.ToString();
            Label_夜晚全局光照色调.Text = 夜晚全局光照色调.Value.ToString();
            Label_白天环境光源色调.Text = 白天环境光源色调.Value.ToString();
            Label_夜晚环境光源色调.Text = 夜晚环境光源色调.Value.ToString();
            Label_白天辉光反射强度.Text = 白天辉光反射强度.Value.ToString();
            Label_夜晚辉光反射强度.Text = 夜晚辉光反射强度.Value.ToString();
        }
        /// <summary>
        /// Rewrites the twelve detail labels, each once, from the current slider values.
        /// </summary>
        private void Set_细节设置_ChangedValue()
        {
            Label_白天阳光色调.Text = 白天阳光色调.Value.ToString();
            Label_夜晚月光色调.Text = 夜晚月光色调.Value.ToString();
            Label_白天天地交接处亮度.Text = 白天天地交接处亮度.Value.ToString();
            Label_夜晚天地交接处亮度.Text = 夜晚天地交接处亮度.Value.ToString();
            Label_白天山涧雾强度.Text = 白天山涧雾强度.Value.ToString();
            Label_夜晚山涧雾强度.Text = 夜晚山涧雾强度.Value.ToString();
            Label_白天雾亮度.Text = 白天雾亮度.Value.ToString();
            Label_夜晚雾亮度.Text = 夜晚雾亮度.Value.ToString();
            Label_窗户亮度.Text = 窗户亮度.Value.ToString();
            Label_夜晚窗户色调.Text = 夜晚窗户色调.Value.ToString();
            Label_夜晚星空色调.Text = 夜晚星空色调.Value.ToString();
            Label_夜晚极光色调.Text = 夜晚极光色调.Value.ToString();
        }
        /// <summary>
        /// Rewrites the ten sky labels from the current slider values.
        /// </summary>
        private void Set_天空设置_ChangedValue()
        {
            Label_夜晚云层次.Text = 夜晚云层次.Value.ToString();
            Label_白天云层次.Text = 白天云层次.Value.ToString();
            Label_天空亮度.Text = 天空亮度.Value.ToString();
            Label_星光亮度.Text = 星光亮度.Value.ToString();
            Label_极光亮度.Text = 极光亮度.Value.ToString();
            Label_阳光强度.Text = 阳光强度.Value.ToString();
            Label_月光强度.Text = 月光强度.Value.ToString();
            Label_太阳光晕.Text = 太阳光晕.Value.ToString();
            Label_夜晚云层强度.Text = 夜晚云层强度.Value.ToString();
            Label_白天云层强度.Text = 白天云层强度.Value.ToString();
        }
        /// <summary>
        /// Covers the SSAO, DOF, sun-ray and sky-lighting sliders. It is the only shown code that
        /// fills Label_真实光影强度, which the loaders never set.
        /// </summary>
        private void Set_高级设置_ChangedValue()
        {

            Label_白天SSAO范围.Text = 白天SSAO范围.Value.ToString();
            Label_夜晚SSAO范围.Text = 夜晚SSAO范围.Value.ToString();
            Label_SSAO阴影强度.Text = SSAO阴影强度.Value.ToString();
            Label_SSAO亮度叠加度.Text = SSAO亮度叠加度.Value.ToString();
            Label_DOF渐变时间.Text = DOF渐变时间.Value.ToString();
            Label_SSAO扩展阴影范围.Text = SSAO扩展阴影范围.Value.ToString();
            Label_SSAO遮蔽采样范围.Text = SSAO遮蔽采样范围.Value.ToString();
            Label_上帝光强度.Text = 上帝光强度.Value.ToString();
            Label_真实光影强度.Text = 真实光影强度.Value.ToString();
        }

        /// <summary>
        /// Ignores sender and redraws the whole group, so a single handler can serve every slider
        /// on the page.
        /// </summary>
        private void 环境设置_ValueChanged(object sender, EventArgs e)
        {
            Set_环境设置_ChangedValue();
        }

        private void 光照设置_ValueChanged(object sender, EventArgs e)
        {
            Set_光照设置_ChangedValue();
        }

        private void 细节设置_ValueChanged(object sender, EventArgs e)
        {
            Set_细节设置_ChangedValue();
        }

        private void 天空设置_ValueChanged(object sender, EventArgs e)
        {
            Set_天空设置_ChangedValue();
        }

        /// <summary>
        /// Any change on the advanced page also refreshes the sun-ray and sky-lighting labels,
        /// including those whose sliders were disabled during loading.
        /// </summary>
        private void 高级设置_ValueChanged(object sender, EventArgs e)
        {
            Set_高级设置_ChangedValue();
        }
    }
}
