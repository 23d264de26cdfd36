namespace Foton3.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Foton3.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap Calc {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Calc", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap Foton2_protocol_48 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Foton2_protocol_48", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap Foton3_protocol_48 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Foton3_protocol_48", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap Importer3 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Importer3", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap PE5_nowe16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("PE5_nowe16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap Settings {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Settings", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap _16_telbetor__Analiza_32_bit {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("_16_telbetor__Analiza_32_bit", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap _32_telbetor__Analiza_32_bit {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("_32_telbetor__Analiza_32_bit", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap _64_telbetor__Analiza_32_bit {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("_64_telbetor__Analiza_32_bit", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap addTitleAfter_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("addTitleAfter_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap addTitleAfter_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("addTitleAfter_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap addTitleBefore_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("addTitleBefore_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap addTitleBefore_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("addTitleBefore_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap addTitleOnEnd_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("addTitleOnEnd_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap add_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("add_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap autoFill_orange_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("autoFill_orange_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap back_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("back_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap bin_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("bin_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap bin_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("bin_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap bin_orange_24 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("bin_orange_24", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap bin_white_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("bin_white_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap bin_white_24 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("bin_white_24", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap bin_white_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("bin_white_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap btnKontrolki_orange_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("btnKontrolki_orange_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap calculator_orange_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("calculator_orange_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap changeOptions_orange_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("changeOptions_orange_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap clean_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("clean_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap close_orange_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("close_orange_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap close_orange_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("close_orange_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap close_white_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("close_white_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap convert2 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("convert2", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap data_import_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("data_import_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap definicje_orange_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("definicje_orange_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap definicje_orange_321 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("definicje_orange_321", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap delete_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("delete_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap delete_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("delete_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap dodaj_do_harmonogramu_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("dodaj_do_harmonogramu_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap dodaj_do_harmonogramu_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("dodaj_do_harmonogramu_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap edit_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("edit_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap edytujNormy_orange_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("edytujNormy_orange_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap export {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("export", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap faktura_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("faktura_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap faktury_orange_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("faktury_orange_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap faktury_orange_321 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("faktury_orange_321", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap find_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("find_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap find_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("find_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap fotonx16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("fotonx16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap galeria_orange_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("galeria_orange_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap harmonogram_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("harmonogram_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap harmonogram_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("harmonogram_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap help_orange_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("help_orange_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap hourGlass_48 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("hourGlass_48", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap i_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("i_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap info_orange_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("info_orange_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap info_orange_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("info_orange_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap info_white_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("info_white_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap information_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("information_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap leftAll_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("leftAll_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap left_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("left_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap measurement_points_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("measurement_points_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap miernik_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("miernik_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap miernik_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("miernik_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap mierniki_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("mierniki_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap mierniki_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("mierniki_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap minus {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("minus", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap ms_word {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ms_word", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap nowy_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("nowy_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap nowy_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("nowy_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap ok_32_white {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ok_32_white", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap ok_orange_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ok_orange_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap ok_orange_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ok_orange_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap openDirectory_orange_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("openDirectory_orange_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap open_orange_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("open_orange_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap open_orange_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("open_orange_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap open_white_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("open_white_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap pasteEnd_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pasteEnd_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap pasteInto_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pasteInto_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap paste_orange_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("paste_orange_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap pdf_icon_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pdf_icon_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap pe6_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pe6_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap pencil_orange_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pencil_orange_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap pencil_orange_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pencil_orange_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap plus_orange_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("plus_orange_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap plus_orange_24 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("plus_orange_24", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap plus_orange_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("plus_orange_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap plus_white_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("plus_white_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap plus_white_24 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("plus_white_24", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap pomiarowcy_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pomiarowcy_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap pomiarowcy_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pomiarowcy_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap print_orange_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("print_orange_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap print_orange_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("print_orange_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap print_structure_orange_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("print_structure_orange_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap register_orange_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("register_orange_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap reload_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("reload_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap reload_orange_24 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("reload_orange_24", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap reload_white_24 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("reload_white_24", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap remark1_161 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("remark1_161", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap rightAll_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("rightAll_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap right_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("right_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap right_orange_48 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("right_orange_48", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap rules {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("rules", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap send_structure_orange_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("send_structure_orange_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap showTableNavBar_orange_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("showTableNavBar_orange_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap stats_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("stats_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap statystyki_orange_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("statystyki_orange_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap tools_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("tools_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap tools_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("tools_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap undo_orange_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("undo_orange_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap undo_orange_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("undo_orange_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap update_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("update_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap uzytkwonicy_orange_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("uzytkwonicy_orange_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap warning_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("warning_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap world_1146408 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("world_1146408", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap wstawPonizej_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("wstawPonizej_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap wstawPowyzej_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("wstawPowyzej_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap wstaw_na_koncu {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("wstaw_na_koncu", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap xButt_orange_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("xButt_orange_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap zalacznik_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("zalacznik_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap zaladuj_domyslne_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("zaladuj_domyslne_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap zamknij_orange_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("zamknij_orange_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap zamknij_orange_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("zamknij_orange_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap zapiszJakoDomyslne_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("zapiszJakoDomyslne_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap zapiszJako_orange_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("zapiszJako_orange_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap zapiszJako_orange_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("zapiszJako_orange_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap zapisz_orange_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("zapisz_orange_16", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap zapisz_orange_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("zapisz_orange_32", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap zapisz_orange_321 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("zapisz_orange_321", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap zapisz_white_16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("zapisz_white_16", resourceCulture))); }
        }
    }
}
