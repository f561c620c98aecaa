/*
 * Writes an HTML page that shows stops as markers on a Google Maps road map. CriarArquivohtml
 * replaces TemplateMap.htm in the application's startup folder with the text from MontarHtmlMapa.
 * That page creates the map centred on the middle stop, stores each stop's decimal coordinates and
 * popup text in an array, and adds one clickable marker per entry. The list must not be empty,
 * because the centre lookup indexes into it.
 */
using System;
using System.IO;
using System.Text;
using DradaDor.GPS;
using DradaDor.Properties;
using System.Windows.Forms;

namespace DradaDor.Maps
{
    
    public class Map
    {

        /// <summary>
        /// Cria arquivo html no caminho do DradaDor.exe
        /// </summary>
        public static void CriarArquivohtml(Parada.Lista lista)
        {
            //Verificar se arquivo html existe, se sim deleta ele!
            if(File.Exists(RetornarNomeArquivo)) File.Delete(RetornarNomeArquivo);

            // StreamWriter writes UTF-8 text by default.
            using (StreamWriter outfile = new StreamWriter(RetornarNomeArquivo))
            {
                outfile.Write(MontarHtmlMapa(lista));
                outfile.Close();
            }
        }

        public static string RetornarNomeArquivo
        {
            // The path is rebuilt on each access from the executable's folder, so the delete and
            // the write target the same file.
            get { return Application.StartupPath + @"\TemplateMap.htm"; }
        }

        private static string MontarHtmlMapa(Parada.Lista lista)
        {
            var strb = new StringBuilder();

            strb.AppendLine("<html>");
            strb.AppendLine("	<head>");
            strb.AppendLine("		<meta name=\"viewport\" content=\"initial-scale=1.0, user-scalable=no\" />");
            strb.AppendLine("		<script type=\"text/javascript\" src=\"http://maps.google.com/maps/api/js?sensor=true&v=3.22\"></script>");
            strb.AppendLine("		<script type=\"text/javascript\">  ");
            strb.AppendLine("			function matriz_paradas(lat,lon,conteudo){ ");
            strb.AppendLine("				this.lat=lat; ");
            strb.AppendLine("				this.lon=lon; ");
            strb.AppendLine("				this.conteudo=conteudo;");
            strb.AppendLine("			} ");
            strb.AppendLine(" ");
            strb.AppendLine("			var map;		");
            strb.AppendLine("            var lat;      ");
            strb.AppendLine("            var lon;      ");
            strb.AppendLine("            var parada;      ");
            strb.AppendLine(" ");
            strb.AppendLine("			function initialize() {");
            // The map is centred on a single stop, not on the average of all stops.
            strb.AppendLine(string.Format("				var latlng = new google.maps.LatLng({0});",RetornarCoordenadaCentral(lista)));
            strb.AppendLine("				var myOptions = {");
            strb.AppendLine("					zoom: 11,");
            strb.AppendLine("					center: latlng,");
            strb.AppendLine("					streetViewControl: false,");
            strb.AppendLine("					mapTypeId: google.maps.MapTypeId.ROADMAP");
            strb.AppendLine("				};");
            strb.AppendLine("				map = new google.maps.Map(document.getElementById(\"map_canvas\"), myOptions);");
            strb.AppendLine("				var array = new Array();");
            strb.AppendLine("								");

            // One script block per stop, with i as the array slot; the popup numbers stops from 1,
            // so slot 0 shows stop 1.
            for (int i = 0; i < lista.Count; i++)
            {
                strb.AppendLine(string.Format("				index = {0};	", i));
                // decimal.ToString follows the current culture, so a comma separator is replaced
                // with a dot to keep a valid JavaScript number, e.g. "-23,504306" becomes
                // "-23.504306".
                strb.AppendLine(string.Format("				lat = {0};", lista[i].Latitude.CoordenadaDecimal.ToString().Replace(",", ".")));
                strb.AppendLine(string.Format("				lon = {0};	", lista[i].Longitude.CoordenadaDecimal.ToString().Replace(",", ".")));
                // Only the stop message is HTML-encoded; the result is placed inside a
                // double-quoted JavaScript string, so it is also escaped for that string
                // literal.
                strb.AppendLine(string.Format("              conteudo = \"{0}\";", string.Format("{0}: {1}<br>{2}: {3}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Parada), i+1, Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem), System.Web.HttpUtility.JavaScriptStringEncode(System.Web.HttpUtility.HtmlEncode(lista[i].DsParada)))));
                strb.AppendLine("				array[index] = new matriz_paradas(lat, lon, conteudo);");
                strb.AppendLine(" ");
            }


            // Markers are created only after the whole array is filled, one per stop in list
            // order.
            strb.AppendLine("				for (var i = 0; i < array.length; i++) { ");
            strb.AppendLine("					var latlon = new google.maps.LatLng(array[i].lat, array[i].lon); ");
            strb.AppendLine("					var marker = new google.maps.Marker({");
            strb.AppendLine("						map: map,");
            strb.AppendLine("						position: latlon");
            strb.AppendLine("					});");
            strb.AppendLine("										");
            strb.AppendLine("					attachSecretMessage(marker, array[i].conteudo); ");
            strb.AppendLine("				};");
            strb.AppendLine("			}");
            strb.AppendLine(" ");
            // Each call builds its own InfoWindow, captured by the click listener, so every marker
            // opens its own popup, and an open popup is not closed when another opens.
            strb.AppendLine("			function attachSecretMessage(marker, conteudo) {				");
            strb.AppendLine("				var infowindow = new google.maps.InfoWindow({");
            strb.AppendLine("					content: conteudo,		            ");
            strb.AppendLine("					maxWidth: 200");
            strb.AppendLine("				});");
            strb.AppendLine(" ");
            strb.AppendLine("				google.maps.event.addListener(marker, 'click', function () {");
            strb.AppendLine("					infowindow.open(map, marker);");
            strb.AppendLine("				});");
            strb.AppendLine("			}");
            strb.AppendLine("		</script>");
            strb.AppendLine("	</head>");
            // initialize runs on page load, after the map script in the head has loaded.
            strb.AppendLine("	<body onload=\"initialize()\">");
            strb.AppendLine("    <center>");
            strb.AppendLine("		<div id=\"map_canvas\" style=\"width:1150px; height:850px\"></div>  ");
            strb.AppendLine("    </center>");
            strb.AppendLine("	</body>");
            strb.AppendLine("</html>");

            return strb.ToString();
        }

        private static string RetornarCoordenadaCentral(Parada.Lista lista)
        {
            // Integer division picks the middle stop: 5 stops give index 2, 4 stops also give
            // index 2; an empty list makes the indexer throw ArgumentOutOfRangeException.
            var nrParadaCentral = lista.Count/2;

            // Uses the same comma-to-dot replacement as the stop coordinates, giving text such as
            // "12.5, -4.25" for the LatLng constructor.
            return string.Format("{0}, {1}", lista[nrParadaCentral].Latitude.CoordenadaDecimal.ToString().Replace(",", "."), lista[nrParadaCentral].Longitude.CoordenadaDecimal.ToString().Replace(",", "."));
        }
    }
}
