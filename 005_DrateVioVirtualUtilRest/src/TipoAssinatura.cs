namespace DrateVio.Virtual.Util
{
    /// <summary>
    /// Onde a AssinaturaDigital põe a assinatura em relação à tag indicada.
    /// </summary>
    public enum TipoAssinatura
    {
        /// <summary>
        /// Assina o filho da tag que leva o atributo de identificação (infNFe, infCte, infEvento,
        /// evento da Reinf...); a assinatura fica dentro da tag, depois desse filho.
        /// </summary>
        Envelopada = 1,
        /// <summary>Assina a própria tag e põe a assinatura dentro dela, como último filho.</summary>
        EnvelopadaParaBaixo = 2,
        /// <summary>Assina a própria tag e põe a assinatura fora dela, logo depois, no mesmo pai.</summary>
        EntreColetchetesSemElemento = 3
    }
}
