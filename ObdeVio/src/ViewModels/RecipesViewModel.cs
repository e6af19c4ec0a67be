/*
 * Loads and shows recipes and turns a recipe into basket lines. LoadRecipes and LoadRecipe both go
 * through Find, which posts one request and gives an empty list on a null answer. LoadRecipe fills
 * Recipe, Ingredients and Steps, and AddRecipeToBasket then reads Ingredients. AddRecipeToBasket
 * merges ticked, sold ingredients into the shared AppConstants.UserBasket, confirming each with
 * the server for an e-shop customer, and saves the whole basket to the device once at the end.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.Services;

namespace ObdeVio.ViewModels;

/// <summary>The recipes pages (EshopRecipiesPage, RecipePreviewPage) and the recipe filter sheets: recipes from E:ShowAllRecipes,
/// a recipe's ingredients put in the basket through E:AddEshopItemToBasket.</summary>
public class RecipesViewModel : BaseViewModel
{
	ReturnRecipeItemsDataContract recipe;

	public ObservableCollection<RecipeViewModel> Recipes { get; } = new ObservableCollection<RecipeViewModel>();
	public ObservableCollection<Ingredient> Ingredients { get; } = new ObservableCollection<Ingredient>();
	public ObservableCollection<RecipeStep> Steps { get; } = new ObservableCollection<RecipeStep>();
	public ObservableCollection<RecipeFilter> RecipiesFilterFirst { get; } = new ObservableCollection<RecipeFilter>();
	public ObservableCollection<RecipeFilter> RecipiesFilterSecond { get; } = new ObservableCollection<RecipeFilter>();
	public ObservableCollection<RecipeFilter> RecipiesFilterThird { get; } = new ObservableCollection<RecipeFilter>();
	public ObservableCollection<RecipeFilter> RecipiesFilterFourth { get; } = new ObservableCollection<RecipeFilter>();
	public ObservableCollection<RecipeFilter> RecipiesFilterFifth { get; } = new ObservableCollection<RecipeFilter>();
	public ObservableCollection<RecipeFilter> RecipiesFilterSixth { get; } = new ObservableCollection<RecipeFilter>();

	public ReturnRecipeItemsDataContract Recipe { get => recipe; set { recipe = value; OnPropertyChanged(); } }

	/// <summary>
	/// An empty recipeId with a group asks for that group's list, and an id with an empty group
	/// asks for one recipe. A null deserialised answer becomes an empty list, so callers can
	/// enumerate without checks.
	/// </summary>
	static async Task<List<ReturnRecipeItemsDataContract>> Find(string recipeId, string group)
	{
		var json = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "ShowAllRecipes",
			Singleton<JSonHandler>.Instance.Serialize(new ItemsCouponsDataContract { Itemcode = recipeId, TeamId = group, PassKey = AppConstants.PassKey }));
		return Singleton<JSonHandler>.Instance.Deserialize<List<ReturnRecipeItemsDataContract>>(json) ?? new List<ReturnRecipeItemsDataContract>();
	}

	/// <summary>A group's recipes (all when group is empty).</summary>
	public async Task LoadRecipes(string group)
	{
		IsBusy = true;
		// Cleared before the await, so the old list disappears while the request runs.
		Recipes.Clear();
		// HasImage is false only when the photo field contains "youtube"; a null photo counts as
		// an image.
		foreach (var item in await Find("", group))
			Recipes.Add(new RecipeViewModel
			{
				ItemCode = item.RecipeID.ToString(), RecipeTitle = item.RecipeDescription, Dificulty = item.Difficulty, Image = item.Photo1,
				Duration = item.Duration, Portions = item.Portions, PortionType = item.PortionType, DurationType = item.DurationType, Tip = item.Tip,
				HasImage = !(item.Photo1 ?? "").Contains("youtube")
			});
		IsBusy = false;
	}

	/// <summary>One recipe: its ingredients (those sold ticked, to be put in the basket) and its steps.</summary>
	public async Task LoadRecipe(string id)
	{
		IsBusy = true;
		// The first returned recipe is taken. When none is returned, Recipe stays null and both
		// lists stay empty.
		Recipe = (await Find(id, "")).FirstOrDefault();
		Ingredients.Clear();
		Steps.Clear();
		if (Recipe != null)
		{
			// Checked starts true only for ingredients with an item description, which
			// AddRecipeToBasket also requires. HasDiscount is false for an empty discount or "0".
			foreach (var x in Recipe.RecipeItemsArray)
				Ingredients.Add(new Ingredient
				{
					Description = x.Description, Quantity = x.Quantity, Weight = x.Unit, IsQuantityZero = x.Quantity == 0, Itemcode = x.Itemcode, qty = x.Qty,
					itemQty = x.ItemQty, ifWeight = x.IfWeight, maxQty = x.MaxQty, orderQty = Number(x.OrderQty),
					id = x.Id, offerID = x.OfferID, itemDescr = x.ItemDescr, startPrice = x.StartPrice, photoData = x.PhotoData,
					HasDiscount = !string.IsNullOrEmpty(x.Discount) && x.Discount != "0",
					PosPrice = Number(x.PosPrice),
					Checked = !string.IsNullOrEmpty(x.ItemDescr)
				});
			foreach (var s in Recipe.RecipeStagesArray)
				Steps.Add(new RecipeStep { Order = s.AaID, Description = s.Description });
		}
		IsBusy = false;
	}

	/// <summary>
	/// Parses with the invariant culture, so "1.5" is 1.5 whatever the device language; text that
	/// fails to parse, null included, gives 0.
	/// </summary>
	static decimal Number(string text) => decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out var n) ? n : 0;

	/// <summary>Puts each ticked ingredient that is sold and not yet added in the basket, as a "+" on its row would: its quantity on top
	/// of what the basket holds, on the device (Preferences "userlocal_basket") and, for an e-shop customer, on the server.</summary>
	public async Task AddRecipeToBasket()
	{
		// Ingredients already marked ExistsInBasket are skipped, so a second call adds nothing
		// again. ToList fixes the set of ingredients before the awaits below.
		foreach (var ing in Ingredients.Where(i => i.Checked && !i.ExistsInBasket && !string.IsNullOrEmpty(i.itemDescr)).ToList())
		{
			// An existing basket line with the same item code is updated in place; otherwise a new
			// line is built from the ingredient.
			var line = AppConstants.UserBasket.FirstOrDefault(b => b.Itemcode == ing.Itemcode) ?? new ItemViewModel
			{
				Itemcode = ing.Itemcode, ItemDescr = ing.itemDescr, Id = ing.id, OfferID = ing.offerID, PosPrice = ing.PosPrice, IfWeight = ing.ifWeight, IfWeightChop = false,
				OrderQty = ing.orderQty, MaxQty = Number(ing.maxQty), PhotoData = ing.photoData, SaleDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm")
			};
			// Adds the ingredient's qty, or 1 when that is zero or less, to what the line holds: a
			// line with UserQty 2 and qty 0 becomes 3.
			var qty = line.UserQty + (ing.qty > 0 ? ing.qty : 1);
			if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
			{
				var json = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "AddEshopItemToBasket", Singleton<JSonHandler>.Instance.Serialize(new AddToBasketDataContract
				{
					Itemcode = ing.Itemcode, OfferId = ing.offerID, PosPrice = ing.PosPrice, PromoId = ing.id, Qty = qty, Token = AppConstants.token256,
					InsertDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm"), SelectedChop = ""
				}));
				// When the server refuses, the line is neither changed nor added and the
				// ingredient stays unmarked, so a later call tries it again.
				if (!Singleton<JSonHandler>.Instance.Deserialize<bool>(json)) continue;
			}
			line.UserQty = qty;
			// Price is recomputed from the full quantity, so 3 at 1.20 gives 3.60.
			line.Price = qty * line.PosPrice;
			if (!AppConstants.UserBasket.Contains(line)) AppConstants.UserBasket.Add(line);
			ing.ExistsInBasket = true;
		}
		// Saved once after the loop and with every basket line, including lines not touched here.
		Preferences.Set("userlocal_basket", Singleton<JSonHandler>.Instance.Serialize(AppConstants.UserBasket));
	}
}

/// <summary>A recipe's step, ticked off by the cook.</summary>
public class RecipeStep : BaseViewModel
{
	bool isDone;
	public int Order { get; set; }
	public string Description { get; set; }
	/// <summary>
	/// Only IsDone notifies, so ticking a step updates its row; Order and Description are meant to
	/// be set when the step is built.
	/// </summary>
	public bool IsDone { get => isDone; set { isDone = value; OnPropertyChanged(); } }
}

/// <summary>A recipe group offered by the filter sheets.</summary>
public class RecipeFilter
{
	public string Id { get; set; }
	public string GroupName { get; set; }
}
