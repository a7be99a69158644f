/*
 * Integration tests that boot the example host in memory through WebApplicationFactory, shared by
 * every test in the class via IClassFixture, and request the listing and detail pages over HTTP.
 * Expected values come from the data file the host loads at startup, and assertions compare
 * against the decoded HTML.
 */
using Microsoft.AspNetCore.Mvc.Testing;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace GALREVAN.PortalModules.GrowingArea.Tests
{
    public class GrowingAreaTests : IClassFixture<WebApplicationFactory<Program>>
    {
        /// <summary>
        /// Both GUID strings stop one hex digit short, and each test appends a digit to choose a
        /// record, e.g. Area + "1" completes the id ending in 000000000001.
        /// </summary>
        private const string Area = "c0000000-0000-0000-0000-00000000000";
        private const string Enterprise = "/?CategoryType=PUC&EnterpriseId=e0000000-0000-0000-0000-00000000000";
        private readonly HttpClient _client;
        public GrowingAreaTests(WebApplicationFactory<Program> factory)
        {
            _client = factory.CreateClient();
        }

        /// <summary>
        /// GetStringAsync throws on a non-success status, so every test also requires the page to
        /// load successfully.
        /// </summary>
        private async Task<string> GetAsync(string url)
        {
            // Razor encodes non-ASCII characters and the & inside hrefs, so the text is decoded
            // before the Vietnamese text and query strings are compared literally.
            return WebUtility.HtmlDecode(await _client.GetStringAsync(url));
        }

        [Fact]
        public async Task ListsTheEnterprisesGrowingAreasAndSkipsCodesWithNoCategory()
        {
            var html = await GetAsync(Enterprise + "1");
            // Each link targets the detail route with CategoryId before CategoryType, and its text
            // is the code, " - ", then the name.
            Assert.Contains($"<a href=\"/chi-tiet-vung-trong?CategoryId={Area}1&CategoryType=PUC\">PUC-01 - Vùng trồng xoài Cao Lãnh</a>", html);
            Assert.Contains($"<a href=\"/chi-tiet-vung-trong?CategoryId={Area}2&CategoryType=PUC\">PUC-02 - Vùng trồng sầu riêng Cai Lậy</a>", html);
            // Splitting on "<a " yields one piece more than the number of anchors, so 3 means
            // exactly two links.
            Assert.Equal(3, html.Split("<a ").Length);
        }

        [Theory]
        [InlineData("2")]
        [InlineData("9")]
        public async Task EnterpriseWithNoPucListOrUnknownGivesAnEmptyList(string enterprise)
        {
            var html = await GetAsync(Enterprise + enterprise);
            // The list element is still rendered even when it holds no links.
            Assert.Contains("<ul>", html);
            Assert.DoesNotContain("<a ", html);
        }

        [Fact]
        public async Task DetailsShowTheAreasFields()
        {
            var html = await GetAsync($"/chi-tiet-vung-trong?CategoryType=PUC&CategoryId={Area}1");
            foreach (var value in new[] { "<img src=\"/img/xoai.jpg\"", "PUC-01", "Mỹ Xương, Cao Lãnh, Đồng Tháp", "0912345678", "25 ha", "300 tấn/năm", "Xuất khẩu" })
            {
                Assert.Contains(value, html);
            }
        }

        [Theory]
        [InlineData("&CategoryId=" + Area + "9")]
        [InlineData("")]
        public async Task UnknownOrEmptyCategoryShowsTheIndexPage(string categoryId)
        {
            // The "9" suffix makes an id with no record, and the empty case omits CategoryId
            // altogether, yet both must render the not-found message.
            Assert.Contains("Không tìm thấy vùng trồng.", await GetAsync("/chi-tiet-vung-trong?CategoryType=PUC" + categoryId));
        }
    }
}
