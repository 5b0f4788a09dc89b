namespace ColorToneMatchingAssistant
{
    /// <summary>
    /// Values are explicit and out of order, with 2007 after 2001 and 2004–2006 unused. Check the
    /// whole list before adding a value.
    /// </summary>
    public enum MediaType
    {
        /// <summary>Plain media</summary>
        EPDM_MEDIA_PLAIN_MEDIA = 2000,
        /// <summary>Plain media label</summary>
        EPDM_MEDIA_PLAIN_MEDIA_LABEL = 2001,
        /// <summary>Synthetic media label</summary>
        EPDM_MEDIA_SYNTHETIC_MEDIA_LABEL = 2007,
        /// <summary>Fine media</summary>
        EPDM_MEDIA_FINE_MEDIA = 2002,
        /// <summary>Fine media label</summary>
        EPDM_MEDIA_FINE_MEDIA_LABEL = 2003,
        /// <summary>PET Film</summary>
        EPDM_MEDIA_PET_FILM = 2009,
        /// <summary>Synthetic media</summary>
        EPDM_MEDIA_SYNTHETIC_MEDIA = 2008,
        /// <summary>Wrist Band</summary>
        EPDM_MEDIA_WRIST_BAND = 2010,
        /// <summary>Wrist Band type 2</summary>
        EPDM_MEDIA_WRIST_BAND_TYPE_2 = 2011,
        /// <summary>Glossy label</summary>
        EPDM_MEDIA_GLOSSY_LABEL = 2012
    }
}
