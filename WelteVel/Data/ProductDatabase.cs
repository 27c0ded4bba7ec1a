/*
 * Caches product categories and modifier groups in a local SQLite file. Every public method first
 * awaits Init, which opens the connection and creates both tables once, then keeps the connection
 * in Database for later calls. The two Add methods replace a table's contents: they read all
 * current rows, delete them one at a time, then insert the new set.
 */
using SQLite;

namespace WelteVel.Data;
public class ProductDatabase
{
    private SQLiteAsyncConnection Database;
    public ProductDatabase()
    {
    }

    /// <summary>
    /// Returns at once after a successful first run; if table creation throws before the
    /// assignment, Database stays null and the next call tries again.
    /// </summary>
    async Task Init()
    {
        if (Database is not null)
            return;

        var database = new SQLiteAsyncConnection(WelteVel.Constants.SqlLiteConst.DatabasePath, WelteVel.Constants.SqlLiteConst.Flags, storeDateTimeAsTicks: true);

        await database.CreateTableAsync<ProductCategorySqlLiteModel>();
        await database.CreateTableAsync<ModifierGroupSqlLiteModel>();
        Database = database;
    }
    public async Task<List<ProductCategorySqlLiteModel>> GetList()
    {
        await Init();
        return await Database.Table<ProductCategorySqlLiteModel>().ToListAsync();
    }

    public async Task Update(ProductCategorySqlLiteModel item)
    {
        await Init();
        await Database.UpdateAsync(item);
    }

    public async Task AddList(IEnumerable<ProductCategorySqlLiteModel> categories)
    {
        await Init();
        var listItems = await GetList();

        foreach(var item in listItems)
        {
            await Delete(item);
        }
        // The true argument runs the insert in one transaction, so either all the new rows are
        // written or none are.
        await Database.InsertAllAsync(categories, true);
    }

    public async Task<int> Delete(ProductCategorySqlLiteModel item)
    {
        await Init();
        return await Database.DeleteAsync(item);
    }



    public async Task<List<ModifierGroupSqlLiteModel>> GetModifierGroupList()
    {
        await Init();
        return await Database.Table<ModifierGroupSqlLiteModel>().ToListAsync();
    }

    public async Task<int> DeleteModifierGroup(ModifierGroupSqlLiteModel item)
    {
        await Init();
        return await Database.DeleteAsync(item);
    }


    public async Task AddModifierGroupList(IEnumerable<ModifierGroupSqlLiteModel> modifierGroups)
    {
        await Init();
        var modifierGroup = await GetModifierGroupList();

        foreach (var item in modifierGroup)
        {
            await DeleteModifierGroup(item);
        }

        await Database.InsertAllAsync(modifierGroups, true);
    }
}
