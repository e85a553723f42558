using System.Xml;

namespace Trafego.Entidades
{
    class Endereco
    {
        public string rua { get; set; }
        public string numero { get; set; }
        public string bairro { get; set; }
        public string cidade { get; set; }
        public string estado { get; set; }
        public string cep { get; set; }
        public string pais { get; set; }
        public double latitude { get; set; }
        public double longitude { get; set; }

        /// <summary>
        /// Reverse-geocodes a coordinate. Only rua, numero and bairro are filled on the returned
        /// instance.
        /// </summary>
        public Endereco enderecoLatLong(double lat, double lng)
        {
            string latitude = lat.ToString();
            string longitude = lng.ToString();
            // ToString follows the current culture and may write a comma, as in -23,5. The URL
            // needs -23.5 because a comma separates latitude from longitude.
            latitude = latitude.Replace(',', '.');
            longitude = longitude.Replace(',', '.');
            string latLng = latitude + "," + longitude;

            //Implementa uma conexão com a aPI de pesquisa do Google, passando URL do serviço
            XmlDocument xdoc = new XmlDocument();
            // Network and XML errors from Load are not caught here.
            xdoc.Load("https://maps.googleapis.com/maps/api/geocode/xml?latlng=" + latLng + "&key=YOUR_GOOGLE_MAPS_API_KEY");

            //Busca dentre o XML de resposta o nó <result>, que compreende as informações do endereço
            XmlNodeList nodes = xdoc.GetElementsByTagName("result");

            //Seleciona o primeiro nó <result>
            XmlNode node = nodes.Item(0);

            //Extrai as informações do nó <result> e retorna a string
            string strEnd = "";
            string strNum = "";
            string strBairro = "";



            // With no result, node is null and the lookups throw. The catch then leaves all three
            // fields empty.
            try
            {
                strEnd = node.SelectSingleNode("address_component[type='route']/long_name")?.InnerText ?? "";
                strNum = node.SelectSingleNode("address_component[type='street_number']/long_name")?.InnerText ?? "";
                strBairro = node.SelectSingleNode("address_component[type='sublocality']/long_name")?.InnerText ?? "";
            }
            catch
            {

            }


            Endereco end = new Endereco();
            end.rua = strEnd;
            end.numero = strNum;
            end.bairro = strBairro;
            return end;

        }
    }
}
