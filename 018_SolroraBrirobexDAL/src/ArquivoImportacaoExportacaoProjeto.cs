using System;
using System.Text;
using System.Xml;

namespace Solrora.Brirobex.DAL
{
    /// <summary>
    /// The XML file of the project export and import, at the path DiretorioBase. The import reads
    /// it by position, so each record's fields are child elements in this order:
    /// Projetos (attribute Versao) / Projeto / DadosProjeto, Configuracoes / Configuracao,
    /// Roteiros / Roteiro / DadosRoteiro, Mensagens / Mensagem, Paradas / Parada.
    /// </summary>
    public class ArquivoImportacaoExportacaoProjeto
    {
        private XmlWriter _escritor;
        private XmlDocument _documento;

        public string DiretorioBase { get; set; }

        public void CriarArquivoXML()
        {
            _escritor = XmlWriter.Create(DiretorioBase, new XmlWriterSettings { Indent = true });
        }

        public void InicializaXML(string versaoSistema)
        {
            _escritor.WriteStartElement("Projetos");
            _escritor.WriteAttributeString("Versao", versaoSistema);
        }

        public void InicializaProjeto() => _escritor.WriteStartElement("Projeto");

        public void InicializaConfiguracao() => _escritor.WriteStartElement("Configuracoes");

        public void InicializaRoteiro() => _escritor.WriteStartElement("Roteiros");

        public void InicializaRegistroRoteiro() => _escritor.WriteStartElement("Roteiro");

        public void InicializaMensagem() => _escritor.WriteStartElement("Mensagens");

        public void InicializaParada() => _escritor.WriteStartElement("Paradas");

        public void FinalizaParada() => _escritor.WriteEndElement();

        public void FinalizaMensagem() => _escritor.WriteEndElement();

        public void FinalizaRegistroRoteiro() => _escritor.WriteEndElement();

        public void FinalizaRoteiro() => _escritor.WriteEndElement();

        public void FinalizaConfiguracao() => _escritor.WriteEndElement();

        public void FinalizaProjeto() => _escritor.WriteEndElement();

        public void FinalizaXML() => _escritor.WriteEndElement();

        public void EscreveConteudoArquivoXML() => _escritor.Flush();

        public void FechaArquivoXMLCriado()
        {
            if (_escritor != null)
            {
                _escritor.Close();
                _escritor = null;
            }
        }

        public void MontaStringArquivoXML(DTL.ItProjeto projeto)
        {
            Registro("DadosProjeto", "NmProjeto", projeto.NmProjeto, "VlIdentificador", projeto.VlIdentificador);
        }

        public void MontaStringArquivoXML(DTL.ItConfiguracao configuracao)
        {
            Registro("Configuracao", "IdConfiguracao", configuracao.IdConfiguracao, "IdPainel", configuracao.IdPainel,
                     "NmLocalizacao", configuracao.NmLocalizacao, "NrPrefixo", configuracao.NrPrefixo,
                     "DsCorPonto", configuracao.DsCorPonto, "DsCorPrefixo", configuracao.DsCorPrefixo);
        }

        public void MontaStringArquivoXML(DTL.ItRoteiro roteiro)
        {
            Registro("DadosRoteiro", "NmRoteiro", roteiro.NmRoteiro, "FgModo", roteiro.FgModo,
                     "FgPrefixoEstatico", roteiro.FgPrefixoEstatico.GetValueOrDefault(), "NrControle", roteiro.NrControle);
        }

        /// <summary>
        /// The screen's XML is kept as text with "_(" and ")_" for its angle brackets, and its
        /// bytes in base 64, as the import reads them.
        /// </summary>
        public void MontaStringArquivoXML(DTL.ItMensagem mensagem)
        {
            Registro("Mensagem", "IdMensagem", mensagem.IdMensagem, "IdRoteiro", mensagem.IdRoteiro,
                     "IdConfiguracao", mensagem.IdConfiguracao, "NrEfeito", mensagem.NrEfeito,
                     "NrTempoEfeito", mensagem.NrTempoEfeito, "NrTempoPermanencia", mensagem.NrTempoPermanencia,
                     "FgTipo", mensagem.FgTipo, "XmlObjeto", Convert.ToString(mensagem.XmlObjeto).Replace("<", "_(").Replace(">", ")_"),
                     "NrScroll", mensagem.NrScroll, "BytesTela", Convert.ToBase64String(mensagem.BytesTela ?? new byte[0]),
                     "FgInvertido", mensagem.FgInvertido, "FgPrefixoInvertido", mensagem.FgPrefixoInvertido,
                     "FgPrefixo", mensagem.FgPrefixo);
        }

        /// <summary>
        /// The direction bytes are written as ASCII text, as the import reads them.
        /// </summary>
        public void MontaStringArquivoXML(DTL.ItParada parada)
        {
            Registro("Parada", "IdParada", parada.IdParada, "IdRoteiro", parada.IdRoteiro, "NrOrdem", parada.NrOrdem,
                     "DsMensagem", parada.DsMensagem, "DsMensagemAudio", parada.DsMensagemAudio,
                     "VlArquivoAudio", parada.VlArquivoAudio, "DsLocalizacao", parada.DsLocalizacao,
                     "DsDirecao", Encoding.ASCII.GetString(parada.DsDirecao ?? new byte[0]), "DsIdioma", parada.DsIdioma);
        }

        public void ObterDocumentoXML()
        {
            _documento = new XmlDocument();
            _documento.Load(DiretorioBase);
        }

        public string VersaoSistemaGeradorXML()
        {
            return _documento.DocumentElement.GetAttribute("Versao");
        }

        public XmlNodeList BuscaNodosProjetosXML()
        {
            return _documento.DocumentElement.SelectNodes("Projeto");
        }

        /// <summary>
        /// Writes one record element holding a child element per name and value pair.
        /// </summary>
        private void Registro(string nome, params object[] campos)
        {
            _escritor.WriteStartElement(nome);
            for (int i = 0; i < campos.Length; i += 2)
            {
                _escritor.WriteElementString((string)campos[i], Convert.ToString(campos[i + 1]));
            }
            _escritor.WriteEndElement();
        }
    }
}
