/*
 * Groups entries for a judging report into nested dictionaries: judge, then group ID, then breed
 * ID, then sex ID, then category ID, each path ending in a list of entries. Static lists of
 * groups, entries, breeds, categories and sexes are loaded lazily by FillCache and shared by every
 * lookup. ResetCache clears them so that the next lookup reloads them. GeneraClasseReportVotazione
 * clears this cache and the group handler's cache before reading. The Get methods scan the cached
 * lists in order and return the first match, or null.
 */
using System.Collections.Generic;
using EXPOCANINA_DataBaseInterop;
using EXPOCANINA_DataStructures;

namespace ExpoCanina.Output
{
    public static class ProspettoPrimaVotazioneGiudici
    {
        /// <summary>
        /// A null list means not loaded yet; FillCache fills each list on its own.
        /// </summary>
        static List<Raggruppamento> _Raggruppamenti;
        static List<Iscrizione> _Iscrizioni;
        static List<Razza> _Razze;
        static List<Categoria> _Categorie;
        static List<Sex> _Sex;

        /// <summary>
        /// Only null lists are loaded, so repeated calls do no work and a loaded list is kept until
        /// ResetCache.
        /// </summary>
        static void FillCache()
        {
            if (_Raggruppamenti == null)
                _Raggruppamenti = RaggruppamentiHandler.GetAllRaggruppamentiValues();
            if (_Iscrizioni == null)
                _Iscrizioni = IscrizioniHandler.GetIscrizioni();
            if (_Razze == null)
                _Razze = EXPOCANINA_DataBaseInterop.PairQueryHandler.GetRazzeValues("Razze", "ID_Razza", "Nome");
            if (_Categorie == null)
                _Categorie = EXPOCANINA_DataBaseInterop.PairQueryHandler.GetCategoriaValues("Categorie", "ID_Categoria", "Nome");
            if (_Sex == null)
                _Sex = EXPOCANINA_DataBaseInterop.PairQueryHandler.GetSexValues("Sex", "SexID", "Description");
        }

        public static void ResetCache()
        {
            _Raggruppamenti = null;
            _Iscrizioni = null;
            _Razze = null;
            _Categorie = null;
            _Sex = null;
        }

        /// <summary>
        /// Scans the cached groups and returns the first one whose ID matches, or null when none
        /// matches.
        /// </summary>
        public static Raggruppamento GetRaggruppamento(string ID)
        {
            FillCache();
            if (_Raggruppamenti != null)
            {
                foreach (Raggruppamento raggruppamento in _Raggruppamenti)
                {
                    if (raggruppamento.ID == ID)
                        return raggruppamento;
                }
            }
            return null;
        }
        public static Razza GetRazza(string ID)
        {
            FillCache();
            if (_Razze != null)
            {
                foreach (Razza razza in _Razze)
                {
                    if (razza.ID == ID)
                        return razza;
                }
            }
            return null;
        }
        public static Categoria GetCategoria(string ID)
        {
            FillCache();
            if (_Categorie != null)
            {
                foreach (Categoria Categoria in _Categorie)
                {
                    if (Categoria.ID == ID)
                        return Categoria;
                }
            }
            return null;
        }
        /// <summary>
        /// Unlike the other lookups, this one compares IDSex rather than ID.
        /// </summary>
        public static Sex GetSesso(string ID)
        {
            FillCache();
            if (_Sex != null)
            {
                foreach (Sex Sesso in _Sex)
                {
                    if (Sesso.IDSex == ID)
                        return Sesso;
                }
            }
            return null;
        }
        public static IscrizioniPerGiudiceRaggruppamentoRazzaCategoria GeneraClasseReportVotazione()
        {
            IscrizioniPerGiudiceRaggruppamentoRazzaCategoria report = new IscrizioniPerGiudiceRaggruppamentoRazzaCategoria();
            report.GiudiceRaggruppamentoRazza = new Dictionary<Giudice,RaggruppamentoRazza>();
			// Both caches are cleared before FillCache, so the lists used below are reloaded for
			// this report instead of being kept from an earlier call.
			EXPOCANINA_DataBaseInterop.RaggruppamentiHandler.ResetCache();
			ResetCache();
			FillCache();
            // Each judge–group pairing is handled in turn, and a judge who appears with several
            // groups keeps one shared RaggruppamentoRazza.
            List<RaggruppamentoGiudice> raggruppamentiGiudice = RaggruppamentiHandler.GetAllRaggruppamentiGiudiceValues();
            foreach (RaggruppamentoGiudice raggruppamentoGiudice in raggruppamentiGiudice)
            {
                Giudice giudice = raggruppamentoGiudice.Giudice;
                Raggruppamento raggruppamento = GetRaggruppamento(raggruppamentoGiudice.ID);
                // The judge's entry is created on the first pairing seen, so later pairings for
                // the same judge add to it.
                if (!report.GiudiceRaggruppamentoRazza.ContainsKey(giudice))
                {
                    RaggruppamentoRazza raggruppamentoRazza = new RaggruppamentoRazza();
                    raggruppamentoRazza.RaggruppamentiRazzaCategoria = new Dictionary<string, RazzaSesso>();
                    report.GiudiceRaggruppamentoRazza.Add(giudice, raggruppamentoRazza);
                }
                RaggruppamentoRazza giudiceRaggruppamentoRazza = report.GiudiceRaggruppamentoRazza[giudice];
                if (!giudiceRaggruppamentoRazza.RaggruppamentiRazzaCategoria.ContainsKey(raggruppamento.ID))
                {
                    RazzaSesso razzaSesso = new RazzaSesso();
                    razzaSesso.sessoCategoria = new Dictionary<string, SessoCategoria>();
                    giudiceRaggruppamentoRazza.RaggruppamentiRazzaCategoria.Add(raggruppamento.ID, razzaSesso);
                }
                RazzaSesso myRazzaSesso = giudiceRaggruppamentoRazza.RaggruppamentiRazzaCategoria[raggruppamento.ID];

                // Every cached entry is scanned for each pairing, and only entries in this
                // pairing's group are filed.
                foreach (Iscrizione iscrizione in _Iscrizioni)
                {
                    Categoria cat = iscrizione.Categoria;
                    Razza razza = iscrizione.Cane.Razza;
                    Sex sesso = iscrizione.Cane.Sex;

                    if (iscrizione.Raggruppamento.ID == raggruppamento.ID)
                    {
                        if (!myRazzaSesso.sessoCategoria.ContainsKey(razza.ID))
                        {
                            SessoCategoria sessoCategoria = new SessoCategoria();
                            myRazzaSesso.sessoCategoria.Add(razza.ID, sessoCategoria);
                        }
                        SessoCategoria mySessoCategoria = myRazzaSesso.sessoCategoria[razza.ID];
                        // M and F buckets are created for every breed that has any entry, so both
                        // sexes appear even when one of them is empty; any other sex ID gets its
                        // own bucket just below.
                        if (!mySessoCategoria.categorieIscrizioni.ContainsKey("M"))
                        {
                            CategoriaIscrizione catIscrizione = new CategoriaIscrizione();
                            catIscrizione.IscrizioniPerCategoria = new Dictionary<string, List<Iscrizione>>();
                            mySessoCategoria.categorieIscrizioni.Add("M", catIscrizione);
                        }
                        if (!mySessoCategoria.categorieIscrizioni.ContainsKey("F"))
                        {
                            CategoriaIscrizione catIscrizione = new CategoriaIscrizione();
                            catIscrizione.IscrizioniPerCategoria = new Dictionary<string, List<Iscrizione>>();
                            mySessoCategoria.categorieIscrizioni.Add("F", catIscrizione);
                        }
                        if (!mySessoCategoria.categorieIscrizioni.ContainsKey(sesso.IDSex))
                        {
                            CategoriaIscrizione catIscrizione = new CategoriaIscrizione();
                            catIscrizione.IscrizioniPerCategoria = new Dictionary<string, List<Iscrizione>>();
                            mySessoCategoria.categorieIscrizioni.Add(sesso.IDSex, catIscrizione);
                        }
                        CategoriaIscrizione mycatIscrizione = mySessoCategoria.categorieIscrizioni[sesso.IDSex];
                        if (!mycatIscrizione.IscrizioniPerCategoria.ContainsKey(cat.ID))
                        {
                            List<Iscrizione> iscrizioni = new List<Iscrizione>();
                            mycatIscrizione.IscrizioniPerCategoria.Add(cat.ID, iscrizioni);
                        }
                        // For example, a male entry of breed B in category C of this group ends up
                        // in the list reached by judge, group ID, B, "M", C.
                        List<Iscrizione> CatIscrizionePerSex = mycatIscrizione.IscrizioniPerCategoria[cat.ID];
                        CatIscrizionePerSex.Add(iscrizione);
                    }


                }
                   
            }
            return report;
        }
    }

}
